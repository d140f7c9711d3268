using UnityEngine;

public class UserDataStore {
	private static bool isInitialized = false;
	private static WalletBase verifiedModelData = null;

	public static void PayCoinsSync (int coinsForSend, IPaymentCallback view){
		if (!isInitialized) {
			Debug.LogError ("[SyncManager] Not initialization");
			return;
		}

		// Coins are taken only when the balance covers the whole amount; otherwise nothing changes
		// and FailPay runs.
		if (verifiedModelData.GetBalance () >= coinsForSend) {
			verifiedModelData.AddBalance (-coinsForSend);
			view.SuccessPay ();
		} else {
			view.FailPay ();
		}
	}

	public static void InitializeVerifier (WalletBase data){
		isInitialized = true;
		verifiedModelData = data;
	}
}
