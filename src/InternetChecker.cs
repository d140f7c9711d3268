using System;
using Assets.InternetReachabilityVerifier;
using UnityEngine;

/// <summary>
/// Sits beside the reachability verifier and keeps its verdict for the static callers.
/// </summary>
[RequireComponent(typeof(InternetReachabilityVerifier))]
public class InternetChecker : MonoBehaviour
{
	private static bool isInitialized = false;

	private static InternetReachabilityVerifier.Status status = InternetReachabilityVerifier.Status.Offline;

	/// <summary>
	/// Raised once, when the verifier's first final verdict has come.
	/// </summary>
	public static event Action Initialization;

	public static bool IsInitialized
	{
		get
		{
			return isInitialized;
		}
	}

	public static bool IsInternet()
	{
		return status == InternetReachabilityVerifier.Status.NetVerified;
	}

	private void Awake()
	{
		GetComponent<InternetReachabilityVerifier>().statusChangedDelegate += OnStatusChanged;
	}

	private void OnStatusChanged(InternetReachabilityVerifier.Status newStatus)
	{
		status = newStatus;
		if (!isInitialized && newStatus != InternetReachabilityVerifier.Status.PendingVerification)
		{
			isInitialized = true;
			if (Initialization != null)
			{
				Initialization();
			}
		}
	}
}
