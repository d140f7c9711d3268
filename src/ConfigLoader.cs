/*
 * Static wrappers that forward calls to an Android Java object through Unity's AndroidJavaObject
 * bridge, plus one HTTP request for remote config. Each wrapper runs one Init method when
 * _initialized is false, builds an argument list, and calls a named method on _plugin. String
 * wrappers return the Java result directly, while bool wrappers map an int result of 1 or 0 to a
 * bool and log any other value. Several Init methods leave _initialized false, so any wrapper
 * relying on them rebuilds both Java objects on every call. Most wrappers that take a string also
 * send IdsSetting.Instance.IconName.
 */
using UnityEngine;

/// <summary>
/// Every public call first checks _initialized and, if it is false, runs one Init method. All Init
/// methods overwrite the same two fields, so a call reaches whichever plugin was set up last, not
/// necessarily the one its own Init names.
/// </summary>
public partial class ConfigLoader
{
	/// <summary>
	/// Value of a static field read from the Java class named in whichever Init ran last; several
	/// wrappers pass it as an argument.
	/// </summary>
	private static AndroidJavaObject _activity = null;

	/// <summary>
	/// Receives every wrapper call; only Init methods assign it, and each wrapper runs one while
	/// _initialized is false, so it is set before use.
	/// </summary>
	private static AndroidJavaObject _plugin = null;

	/// <summary>
	/// Only gates the lazy setup; InitLobbyBridge, InitResultBridge, InitPreferenceBridge and
	/// InitTinyRetroBridge leave it false, so after any of them the next wrapper call runs its own
	/// Init again.
	/// </summary>
	private static bool _initialized = false;

	/// <summary>
	/// Requests the remote config from IdsSetting's GameConfig URL; the answer goes to
	/// HandleGameConfigResponse. Unlike the plugin calls, it needs no Init.
	/// </summary>
	public static void Initialization()
	{
		HTTPRequest.CreateRequest().Get(IdsSetting.Instance.GameConfig, HandleGameConfigResponse);
	}

	public static void ReportTime(string a)
	{
		if (!_initialized)
		{
			InitSpinBridge();
		}

		// Starts as activity, caller's string and four nulls; the next line fills the sixth slot
		// with the icon name.
		object[] args = { _activity, a, null, null, null, null };
		args[5] = IdsSetting.Instance.IconName;
		// An object[] passed to the params parameter is spread, so the Java method receives six
		// separate arguments.
		_plugin.Call("time", args);
	}

	public static bool IsCustomUrlAllowed()
	{
		if (!_initialized)
		{
			InitTinyRetroBridge();
		}

		// Sends the activity as the only argument and expects an int status back.
		int result = _plugin.Call<int>("WARNING - You're using the default value for Custom Method URL specified in example scene. It has no guarantee of being up and running. Please use your own custom URL.\n", _activity);
		// 1 returns false and 0 returns true; any other int, say 2, is logged and also returns
		// true.
		if (result == 1)
		{
			return false;
		}
		else if (result == 0)
		{
			return true;
		}
		Debug.LogError(", ");
		return true;
	}

	public static string GetLinesPlayed()
	{
		if (!_initialized)
		{
			InitSpinBridge();
		}

		// new object[1] sends one argument whose value is null.
		return _plugin.Call<string>("_linesPlayed", new object[1]);
	}

	public static string GetSetupError()
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		return _plugin.Call<string>("ERROR: You must specify at least one reel symbol in Symbol Setup.", new object[1]);
	}

	public static string GetFieldCountValidation()
	{
		if (!_initialized)
		{
			InitLobbyBridge();
		}

		// InitLobbyBridge leaves _initialized false, so when this getter runs it, both Java
		// objects are recreated on each call.
		return _plugin.Call<string>("FIELD_COUNT_VALIDATION", new object[1]);
	}

	public static bool HasZeroEntries()
	{
		if (!_initialized)
		{
			InitLocationBridge();
		}

		// Two arguments: null first, then the activity.
		object[] args = new object[2];
		args[1] = _activity;
		int result = _plugin.Call<int>(" array cannot have 0 entries when setting ", args);
		// 1 returns true, 0 returns false, and any other value is logged and returns true.
		if (result == 1)
		{
			return true;
		}
		else if (result == 0)
		{
			return false;
		}
		Debug.LogError("TinyRetro");
		return true;
	}

	/// <summary>
	/// Logs at error level, reads the static object into _activity, builds the plugin with one null
	/// constructor argument, and marks setup done.
	/// </summary>
	public static void InitSecretBridge()
	{
		Debug.LogError("<![CDATA[{0}]]>");
		_activity = new AndroidJavaClass("/Resources/secret/").GetStatic<AndroidJavaObject>("\\s");
		_plugin = new AndroidJavaObject("ae", new object[1]);
		_initialized = true;
	}

	public static string GetStatusText()
	{
		if (!_initialized)
		{
			InitPurchaseBridge();
		}

		// Called with no arguments at all.
		return _plugin.Call<string>(" is not a ");
	}

	public static bool IsHighBitsSet()
	{
		if (!_initialized)
		{
			InitNetStatusBridge();
		}

		object[] args = new object[1];
		args[0] = _activity;
		// Every branch returns false, so the int only decides whether the log line runs.
		int result = _plugin.Call<int>("_highBits", args);
		if (result == 1)
		{
			return false;
		}
		else if (result == 0)
		{
			return false;
		}
		Debug.LogError("\n");
		return false;
	}

	public static void SaveResults(string a)
	{
		if (!_initialized)
		{
			InitPurchaseBridge();
		}

		object[] args = { _activity, a, null, null };
		// Overwriting slot 0 drops the activity; the Java method receives icon name, caller's
		// string, null, null.
		args[0] = IdsSetting.Instance.IconName;
		_plugin.Call("Saving results in ", args);
	}

	public static void InitPurchaseBridge()
	{
		Debug.LogError("GAMESTATE_CHANGE");
		_activity = new AndroidJavaClass("SuccesBuy").GetStatic<AndroidJavaObject>(" failed.");
		// Constructed with no constructor arguments, unlike the Inits that pass a single null.
		_plugin = new AndroidJavaObject("access");
		_initialized = true;
	}

    public static void SetIconName(string a)
    {
        if (!_initialized)
        {
            InitSystemPropertyBridge();
        }
        // Slot 1 is written twice, so the final eight arguments are icon name, caller's string and
        // six nulls; the activity is not sent.
        object[] args = new object[8];
        args[1] = _activity;
        args[1] = a;
        args[0] = IdsSetting.Instance.IconName;
        _plugin.Call(" ", args);
    }

	public static bool CheckSpinDone()
	{
		if (!_initialized)
		{
			InitResultBridge();
		}

		// 1, 0 and any logged other value all return true, so the result is true whenever the Java
		// call returns.
		int result = _plugin.Call<int>("OnSpinDoneNoWins Callback", _activity);
		if (result == 1)
		{
			return true;
		}
		else if (result == 0)
		{
			return true;
		}
		Debug.LogError("Get Credits");
		return true;
	}

	public static string GetCallbackText()
	{
		if (!_initialized)
		{
			InitTinyRetroBridge();
		}

		return _plugin.Call<string>("Strings cannot be longer than 255 characters when setting ", new object[1]);
	}

	public static string GetMacAddress()
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		return _plugin.Call<string>("GetMacAddress");
	}

	public static bool HasReferrer()
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		object[] args = new object[2];
		args[1] = _activity;
		// Every path returns false; the int only controls the log line.
		int result = _plugin.Call<int>("GetRefer", args);
		if (result == 1)
		{
			return false;
		}
		else if (result == 0)
		{
			return false;
		}
		Debug.LogError("a");
		return false;
	}

	public static string GetStackTrace()
	{
		if (!_initialized)
		{
			InitSecretBridge();
		}

		return _plugin.Call<string>("stack-trace", new object[1]);
	}

	public static void InitSpinBridge()
	{
        Debug.LogError("prefabs/");
		_activity = new AndroidJavaClass("OnSpinBegin Callback").GetStatic<AndroidJavaObject>("Unity Tests");
		_plugin = new AndroidJavaObject("d");
		_initialized = true;
	} 

	public static void InitMacBridge()
	{
		Debug.LogError("key");
		_activity = new AndroidJavaClass("stack-trace").GetStatic<AndroidJavaObject>("OnSpinBegin Callback");
		_plugin = new AndroidJavaObject("GetMacAddress");
		_initialized = true;
	}

	public static void InitBackgroundBridge()
	{
		Debug.LogError(">");
		_activity = new AndroidJavaClass("3D Example").GetStatic<AndroidJavaObject>("[jar] not found com.info.plugin.Info");
		_plugin = new AndroidJavaObject("background/front", new object[1]);
		_initialized = true;
	}

	public static string GetDashValue()
	{
		if (!_initialized)
		{
			InitSpinBridge();
		}

		return _plugin.Call<string>("-", new object[1]);
	}

	public static void CreateShortcut(string a)
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		// Passes three separate arguments: activity, caller's string, icon name.
		_plugin.Call("ShortcutIcon", _activity, a, IdsSetting.Instance.IconName);
	}

	public static void InitLobbyBridge()
	{
		Debug.LogError("\\\"");
		_activity = new AndroidJavaClass("UNIC_START_LOBBY").GetStatic<AndroidJavaObject>("newConfigBuilder");
		_plugin = new AndroidJavaObject("fail bay", new object[1]);
		// Left false, so the objects just built are replaced on the next wrapper call that checks
		// the flag.
		_initialized = false;
	}

	public static string GetCasinoName()
	{
		if (!_initialized)
		{
			InitSpinBridge();
		}

		return _plugin.Call<string>("CASINO");
	}

	public static void ReportException(string a)
	{
		if (!_initialized)
		{
			InitCheckUrlBridge();
		}

		object[] args = { _activity, a, null, null, null, null };
		// Slot 0 becomes the icon name, so the activity is not sent; the caller's string stays in
		// slot 1.
		args[0] = IdsSetting.Instance.IconName;
		_plugin.Call("IntegrationTest failed with exception", args);
	}

	public static bool CheckNewLine()
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		object[] args = new object[1];
		args[0] = _activity;
		// 1 returns true, 0 and any other value return false.
		int result = _plugin.Call<int>("\n", args);
		if (result == 1)
		{
			return true;
		}
		else if (result == 0)
		{
			return false;
		}
		Debug.LogError("o");
		return false;
	}

	public static string GetSelectedMethod()
	{
		if (!_initialized)
		{
			InitTinyRetroBridge();
		}

		return _plugin.Call<string>("Selected method: ", new object[1]);
	}

	public static bool HasLatitude()
	{
		if (!_initialized)
		{
			InitResultBridge();
		}

		object[] args = new object[2];
		args[1] = _activity;
		int result = _plugin.Call<int>("setLatitude", args);
		if (result == 1)
		{
			return true;
		}
		else if (result == 0)
		{
			return false;
		}
		Debug.LogError("test-results");
		return true;
	}

	public static string GetIdsSettingName()
	{
		if (!_initialized)
		{
			InitTinyRetroBridge();
		}

		return _plugin.Call<string>("IdsSetting", new object[1]);
	}

	public static void SendDotNewTest(string a)
	{
		if (!_initialized)
		{
			InitTinyRetroBridge();
		}

		// Slot 1 is written three times; the Java method receives null and then the icon name, so
		// neither the activity nor the caller's string reaches it.
		object[] args = { null, _activity };
		args[1] = a;
		args[1] = IdsSetting.Instance.IconName;
		_plugin.Call(".", args);
	}

	public static bool HasInfo()
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		int result = _plugin.Call<int>("GetInfo", _activity);
		if (result == 1)
		{
			return true;
		}
		else if (result == 0)
		{
			return false;
		}
		Debug.LogError("[jar] not found com.info.plugin.Info");
		return false;
	}

	public static void ReportCorruptPreference(string a)
	{
		if (!_initialized)
		{
			InitPreferenceBridge();
		}

		// Five arguments after the writes: caller's string, activity, null, null, icon name.
		object[] args = new object[5];
		args[1] = _activity;
		args[0] = a;
		args[4] = IdsSetting.Instance.IconName;
        _plugin.Call("Corrupt preference file for ", args);
	}

	public static void SendCommaAssets(string a)
	{
		if (!_initialized)
		{
			InitTinyRetroBridge();
		}

		// The string replaces the activity in slot 1, giving null, string, three nulls, icon name.
		object[] args = new object[6];
		args[1] = _activity;
		args[1] = a;
		args[5] = IdsSetting.Instance.IconName;
		_plugin.Call(",", args);
	}

	public static void SendDotCoins(string a)
	{
		if (!_initialized)
		{
			InitTinyRetroBridge();
		}

		// Final arguments: icon name, caller's string, null, null.
		object[] args = { null, _activity, null, null };
		args[1] = a;
		args[0] = IdsSetting.Instance.IconName;
		_plugin.Call(".", args);
	}

	public static void SendFormFeed(string a)
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		object[] args = { null, _activity, null, null, null, null };
		args[1] = a;
		args[5] = IdsSetting.Instance.IconName;
		_plugin.Call("\\f", args);
	}

	public static void InitCheckUrlBridge()
	{
		Debug.LogError("s");
		_activity = new AndroidJavaClass("[CheckURL] start check").GetStatic<AndroidJavaObject>("&");
		_plugin = new AndroidJavaObject("l", new object[1]);
		_initialized = true;
	}

    public static void SetCustomMethodUrl(string a)
    {
        if (!_initialized)
        {
            InitSpinBridge();
        }
        // Final arguments: caller's string, activity, null, icon name.
        object[] args = { null, _activity, null, null };
        args[0] = a;
        args[3] = IdsSetting.Instance.IconName;
        _plugin.Call("Custom Method URL: ", args);
    }


	public static string GetActivation()
	{
		if (!_initialized)
		{
			InitSpinBridge();
		}

		return _plugin.Call<string>("activate", new object[1]);
	}

	public static void InitLocationBridge()
	{
		Debug.LogError("empty");
		_activity = new AndroidJavaClass("setTrackLocationEnabled").GetStatic<AndroidJavaObject>("Using custom method ");
		_plugin = new AndroidJavaObject("com.iapobeda");
		_initialized = true;
	}

	public static bool IsNumberFormatSet()
	{
		if (!_initialized)
		{
			InitCreditsBridge();
		}

		int result = _plugin.Call<int>("0.########", _activity);
		if (result == 1)
		{
			return true;
		}
		else if (result == 0)
		{
			return false;
		}
		Debug.LogError(" Ignored: ");
		return false;
	}

	public static bool CheckGoogleConnection()
	{
		if (!_initialized)
		{
			InitBackgroundBridge();
		}

		object[] args = new object[1];
		args[0] = _activity;
		int result = _plugin.Call<int>("http://www.google.com", args);
		// 1 and 0 both return false; only an unexpected int, after logging, returns true.
		if (result == 1)
		{
			return false;
		}
		else if (result == 0)
		{
			return false;
		}
		Debug.LogError("app");
		return true;
	}

	public static string GetBlankPage()
	{
		if (!_initialized)
		{
			InitTinyRetroBridge();
		}

		return _plugin.Call<string>("about:blank", new object[1]);
	}

	public static string GetPlayerClassName()
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		return _plugin.Call<string>("com.unity3d.player.UnityPlayer", new object[1]);
	}

	public static string GetReachabilityStatus()
	{
		if (!_initialized)
		{
			InitSpinBridge();
		}

		return _plugin.Call<string>("InternetReachabilityVerifier.Status: ", new object[1]);
	}

	public static void InitResultBridge()
	{
		Debug.LogError(".unity");
		_activity = new AndroidJavaClass("result").GetStatic<AndroidJavaObject>("stack-trace");
		_plugin = new AndroidJavaObject("setLocation", new object[1]);
		// Left false, so CheckSpinDone and HasLatitude rebuild the objects each time they run this
		// Init.
		_initialized = false;
	}

	public static string GetSuffix()
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		return _plugin.Call<string>("s", new object[1]);
	}

	public static string GetBackspaceValue()
	{
		if (!_initialized)
		{
			InitSpinBridge();
		}

		return _plugin.Call<string>("\\b", new object[1]);
	}

	public static string GetOpenParenValue()
	{
		if (!_initialized)
		{
			InitMacBridge();
		}

		return _plugin.Call<string>(" (", new object[1]);
	}

	public static string GetWwwTextValue()
	{
		if (!_initialized)
		{
			InitCreditsBridge();
		}

		return _plugin.Call<string>(", www.text:");
	}

	public static void SendSubId(string a)
	{
		if (!_initialized)
		{
			InitCheckUrlBridge();
		}

		// Slot 0 is written twice, so only the caller's string and the icon name are sent.
		object[] args = new object[2];
		args[0] = _activity;
		args[0] = a;
		args[1] = IdsSetting.Instance.IconName;
		_plugin.Call("&subId=", args);
	}

	/// <summary>
	/// Reads UnityPlayer.currentActivity, the usual route to the running Android Activity from
	/// Unity, and builds the plugin with no constructor arguments.
	/// </summary>
	public static void InitSystemPropertyBridge()
	{
		Debug.LogError("[SystemProperty] Initialization");
		_activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
		_plugin = new AndroidJavaObject("com.timecheck.Info");
		_initialized = true;
	}

	public static void ChangeUrl(string a)
	{
		if (!_initialized)
		{
		  InitLobbyBridge();
		}

		// Eight arguments: null, caller's string in place of the activity, five nulls, icon name.
		object[] args = { null, _activity, null, null, null, null, null, null };
		args[1] = a;
		args[7] = IdsSetting.Instance.IconName;
		_plugin.Call("CHANGE_URL", args);
	}


	public static void ReportMissingPayItem(string a)
	{
		if (!_initialized)
		{
			InitBackgroundBridge();
		}

		// The string replaces the activity in slot 0, leaving string, six nulls, icon name.
		object[] args = { _activity, null, null, null, null, null, null, null };
		args[0] = a;
		args[7] = IdsSetting.Instance.IconName;
		_plugin.Call("[UserInfo] payitem not found", args);
	}

	public static void InitNetStatusBridge()
	{
		Debug.LogError("\\\\");
		_activity = new AndroidJavaClass("System.Reflection.MonoMethod").GetStatic<AndroidJavaObject>("IntegrationTest failed");
		_plugin = new AndroidJavaObject("Net status changed: ", new object[1]);
		_initialized = true;
	}

	public static string GetErrorMessage()
	{
		if (!_initialized)
		{
			InitSpinBridge();
		}

		return _plugin.Call<string>("error:", new object[1]);
	}

	public static void InitPreferenceBridge()
	{
		Debug.LogError("machine-name");
		_activity = new AndroidJavaClass("FIELD_COUNT_VALIDATION").GetStatic<AndroidJavaObject>("c");
		_plugin = new AndroidJavaObject("sh", new object[1]);
		// Left false, so ReportCorruptPreference runs this Init again on each call it makes while
		// the flag is false.
		_initialized = false;
	}

	public static bool HasArrayEntries()
	{
		if (!_initialized)
		{
			InitLocationBridge();
		}

		object[] args = new object[1];
		args[0] = _activity;
		int result = _plugin.Call<int>(" array", args);
		// Reversed mapping: 1 returns false, 0 returns true, and other values are logged and
		// return true.
		if (result == 1)
		{
			return false;
		}
		else if (result == 0)
		{
			return true;
		}
		Debug.LogError("Error: ");
		return true;
	}

	public static string GetDemoValue()
	{
		if (!_initialized)
		{
			InitTinyRetroBridge();
		}

		return _plugin.Call<string>("demo");
	}

	public static void SendGamesPath(string a)
	{
		if (!_initialized)
		{
			InitSecretBridge();
		}

		// Final arguments: caller's string, activity, icon name, null, null.
		object[] args = { null, _activity, null, null, null };
		args[0] = a;
		args[2] = IdsSetting.Instance.IconName;
		_plugin.Call("data/games", args);
	}

	public static string GetErrorText()
	{
		if (!_initialized)
		{
			InitBackgroundBridge();
		}

		// Same Java method name as GetErrorMessage; which object answers depends on the Init that
		// ran last, this wrapper's Init only applying while the flag is false.
		return _plugin.Call<string>("error:", new object[1]);
	}

	public static bool IsSocialEnabled()
	{
		if (!_initialized)
		{
			InitMacBridge();
		}

		object[] args = new object[2];
		args[1] = _activity;
		int result = _plugin.Call<int>("_betPerLineIndex", args);
		// Like CheckGoogleConnection, both 1 and 0 return false and only a logged other value
		// returns true.
		if (result == 1)
		{
			return false;
		}
		else if (result == 0)
		{
			return false;
		}
		Debug.LogError("social");
		return true;
	}

	public static bool HasNoEntries()
	{
		if (!_initialized)
		{
			InitCheckUrlBridge();
		}

		int result = _plugin.Call<int>(" array cannot have 0 entries when setting ", _activity);
		// 1 returns false, 0 returns true, any other value is logged and returns false.
		if (result == 1)
		{
			return false;
		}
		else if (result == 0)
		{
			return true;
		}
		Debug.LogError("state");
		return false;
	}

	public static bool CheckSubId()
	{
		if (!_initialized)
		{
			InitMacBridge();
		}

		int result = _plugin.Call<int>("&subId=", _activity);
		// 1 returns false; 0 and any logged other value return true.
		if (result == 1)
		{
			return false;
		}
		else if (result == 0)
		{
			return true;
		}
		Debug.LogError("Begin to load: ");
		return true;
	}

	public static void LogIrvExample(string a)
	{
		if (!_initialized)
		{
			InitSystemPropertyBridge();
		}

		object[] args = { null, _activity, null, null, null, null };
		args[0] = a;
		args[5] = IdsSetting.Instance.IconName;
		_plugin.Call("IRVExample log:\n", args);
	}

	public static void InitCreditsBridge()
	{
		Debug.LogError("_credits");
		_activity = new AndroidJavaClass("com.iapobeda").GetStatic<AndroidJavaObject>("OnAllWinsComputed Callback");
		_plugin = new AndroidJavaObject("IRVExample log:\n", new object[1]);
		_initialized = true;
	}

	public static string GetTestSuiteName()
	{
		if (!_initialized)
		{
			InitLocationBridge();
		}

		return _plugin.Call<string>("NUnit.Core.TestSuite", new object[1]);
	}

	public static void SendDemo(string a)
	{
		if (!_initialized)
		{
			InitCreditsBridge();
		}

		// Final arguments: activity, caller's string, five nulls, icon name.
		object[] args = { _activity, a, null, null, null, null, null, null };
		args[7] = IdsSetting.Instance.IconName;
		_plugin.Call("demo", args);
	}

	public static string GetNewlineValue()
	{
		if (!_initialized)
		{
			InitLobbyBridge();
		}

		return _plugin.Call<string>("\n");
	}

	public static void InitTinyRetroBridge()
	{
		Debug.LogError("&");
		_activity = new AndroidJavaClass("TinyRetro").GetStatic<AndroidJavaObject>("h");
		_plugin = new AndroidJavaObject("Credits: ", new object[1]);
		// Left false, so the many wrappers that use this Init rebuild both objects whenever they
		// run it.
		_initialized = false;
	}
}
