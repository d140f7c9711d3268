/*
 * Fetches strings from static Java methods and caches them in PlayerPrefs, and reads such values
 * back with fallbacks. Each Save method logs, creates the shared _activity object if it is null,
 * calls a static Java method through it, and stores the result under a key unless it equals a
 * given string. Because _activity is created only while null, the first Save method to run fixes
 * the Java class that later Save methods call. The referrer pair uses its own field and key.
 */
using UnityEngine;

public class SetupHelper
{
	/// <summary>
	/// Same text as the key ReadReferrer and Referrer pass as literals.
	/// </summary>
	private const string FieldCountValidation = "FIELD_REFER";
	/// <summary>
	/// Shared by all Save methods; whichever runs first with it null decides its class.
	/// </summary>
	static AndroidJavaObject _activity = null;
	/// <summary>
	/// The referrer receiver, kept apart from the Save methods' object so GetRefer reaches its class.
	/// </summary>
	static AndroidJavaObject _referrer = null;
	public static void SaveNewConfigBuilder()
	{
		Debug.LogError("prefabs/");
		if (_activity == null)
		{
			_activity = new AndroidJavaObject("Improper (strict) JSON formatting.  First character must be [ or {", new object[1]);
		}
		// CallStatic invokes a static method of the object's Java class, here with one null
		// argument.
		var result = _activity.CallStatic<string>("Credits: ", new object[1]);
		// A result equal to this string is not saved, so any value stored earlier under the key
		// stays.
		if (result != "Strings cannot be longer than 255 characters when setting ")
		{
			PlayerPrefs.SetString("newConfigBuilder", result);
		}
	}

	public static string LoadUpSetting()
	{
		// Returns the default when the key has never been written.
		return PlayerPrefs.GetString("up", "_credits");
	}
	
	public static void SaveBetsPerLine()
	{
		Debug.LogError("t");
		if (_activity == null)
		{
			_activity = new AndroidJavaObject("New Test", new object[1]);
		}
		var result = _activity.CallStatic<string>(" PAYS ", new object[1]);
		if (result != "+")
		{
			PlayerPrefs.SetString("_betsPerLine", result);
		}
	}

	public static string LoadCarriageReturnSetting()
	{
		return PlayerPrefs.GetString("\\r", " (");
	}

    public static void SaveTrueSetting()
    {
        Debug.LogError("com.unity3d.player.UnityPlayer");
        if (_activity == null)
        {
            _activity = new AndroidJavaObject("Null was passed to a value-type argument");
        }
        var result = _activity.CallStatic<string>("\n", new object[1]);
        if (result != " array")
        {
            PlayerPrefs.SetString("true", result);
        }
    }

	public static void SaveMachineName()
	{
		Debug.LogError("PUSH");
		if (_activity == null)
		{
			_activity = new AndroidJavaObject(".unity");
		}
		var result = _activity.CallStatic<string>("_betsPerLine", new object[1]);
		if (result != "3D Example")
		{
			PlayerPrefs.SetString("machine-name", result);
		}
	}

	public static void SaveParenSetting()
	{
		Debug.LogError("count");
		if (_activity == null)
		{
			_activity = new AndroidJavaObject("l");
		}
		// Called with no arguments, unlike most other Save calls.
		var result = _activity.CallStatic<string>("CustomIRVExample log:\n");
		if (result != "IntegrationTest Pass")
		{
			PlayerPrefs.SetString(")", result);
		}
	}

    public static void SaveReachabilityStatus()
    {
        Debug.LogError("OnLineWinDisplayed Callback");
        if (_activity == null)
        {
            _activity = new AndroidJavaObject(" failed.");
        }
        var result = _activity.CallStatic<string>("currentActivity", new object[1]);
        if (result != "restoring slot settings")
        {
            PlayerPrefs.SetString("InternetReachabilityVerifier.Status: ", result);
        }
    }

	public static string LoadFailureSetting()
	{
		return PlayerPrefs.GetString("Failure", "m");
	}

	public static void SaveChangeCoins()
	{
        Debug.LogError("data/lobbyLand");
		if (_activity == null)
		{
			_activity = new AndroidJavaObject("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
		}
		var result = _activity.CallStatic<string>("_lowBits", new object[1]);
		if (result != ".unity")
		{
			PlayerPrefs.SetString("CHANGE_COINS", result);
		}
	}

	public static void ReadReferrer()
	{
		Debug.LogError("[ReferrerUtils] Initialization");
		if (_referrer == null)
		{
			_referrer = new AndroidJavaObject("com.refermanager.InstallReferrerReceiver");
		}
		var result = _referrer.CallStatic<string>("GetRefer");
		// "empty" is skipped, matching the Referrer default, so Referrer reads "empty" both before
		// any read and when Java returns that word.
		if (result != "empty")
		{
			PlayerPrefs.SetString("FIELD_REFER", result);
		}
	}

	/// <summary>
	/// Reads the key ReadReferrer writes, with "empty" as the default.
	/// </summary>
	public static string Referrer
	{
		get
		{
			return PlayerPrefs.GetString("FIELD_REFER", "empty");
		}
	}
}
