using System;

/// <summary>
/// Holds page requests made before the session is ready and raises them once it is.
/// </summary>
public class SessionState
{
	public event Action OnRequestShowAd;

	private bool isReady = false;

	public bool IsReady
	{
		get
		{
			return isReady;
		}
	}

	/// <summary>
	/// The number of requests waiting on OnRequestShowAd.
	/// </summary>
	public int PendingCount
	{
		get
		{
			return OnRequestShowAd == null ? 0 : OnRequestShowAd.GetInvocationList().Length;
		}
	}

	public void Initialization()
	{
		isReady = true;
		Action waiting = OnRequestShowAd;
		OnRequestShowAd = null;
		if (waiting != null)
		{
			waiting();
		}
	}

	public void CheckOnResume(Action action)
	{
		if (isReady)
		{
			action();
		}
		else
		{
			OnRequestShowAd += action;
		}
	}
}
