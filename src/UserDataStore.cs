/*
 * Keeps one static wallet; Initialize must run before PayCoinsSync, which deducts and reports
 * success or reports failure.
 */
using UnityEngine;

public class UserDataStore {
	private static bool isInitialized = false;
	private static WalletBase wallet = null;

	public static void PayCoinsSync (int coinsForSend, IPaymentCallback view){
		if (!isInitialized) {
			Debug.LogError ("[SyncManager] Not initialization");
			return;
		}

		// A balance equal to the cost pays: 5 coins cover 5, leaving 0.
		if (wallet.GetBalance () >= coinsForSend) {
			wallet.AddBalance (-coinsForSend);
			view.SuccessPay ();
		} else {
			view.FailPay ();
		}
	}

	public static void Initialize (WalletBase data){
		isInitialized = true;
		wallet = data;
	}
}
