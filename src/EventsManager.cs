/*
 * Sends usage events to the Flurry and AppMetrica analytics services and keeps per-user login
 * counters and a stored registration URL, all through static methods and static fields. Login
 * handlers take a Config from the message bus and bump the casino or demo counter depending on
 * isDemo. Each one then sends a repeatable event and a once-per-device event, rolls the per-day
 * login count, and pushes the three counters as OneSignal tags. URL handlers capture or clear
 * CurrentUser.RegisterURL from strings seen on the change-URL event. The TryOpen methods later
 * pass that URL, or a redirect built from config and the OneSignal player id, to a ConfigLoader
 * call once enough seconds have passed since InstallDate.
 */
using Analytics;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds only static members, so callers use it without an instance. The static fields in the
/// middle of the class hold the event names, tag names, the shortcut marker key and the delay
/// shared by the methods above and below them.
/// </summary>
public class EventsManager
{
		/// <summary>
		/// Sends event a at most once per device. The PlayerPrefs key named a is the marker: it is
		/// checked first and written before anything is sent. Flurry gets b and the current Unix
		/// time under two keys, and AppMetrica gets the same two values under keys of its own.
		/// </summary>
		public static void TrackFirstTimeCredits (string a, string b)
		{
				// HasKey tests only whether the key exists, so a marker stored as 1 here and one
				// stored as 0 by sibling trackers block further sends equally.
				if (PlayerPrefs.HasKey (a))
						return;
				else {
						// The marker is written before the sends, so if a send throws, later calls
						// still see the marker and skip the event.
						PlayerPrefs.SetInt (a, 1);
						// Dictionary.Add throws on a duplicate key, so the keys within one payload
						// must stay distinct; Hashtable.Add below follows the same rule.
						var dict = new Dictionary<string, string> ();
						dict.Add ("credits", b);
						// The time is read separately for each payload, so the two services may
						// receive values one second apart if the calls straddle a second boundary.
						dict.Add ("Assembly", AppConfig.UnixTimeSeconds ().ToString ());
						Flurry.Instance.LogEvent (a, dict);
						var par = new Hashtable ();
						par.Add ("FIELD_REFER", b);
						par.Add ("5ReelSlot2D", AppConfig.UnixTimeSeconds ().ToString ());
						AppMetrica.Instance.ReportEvent (a, par);
				}
		}

		/// <summary>
		/// Passes the config-load, validation and change-URL events to MessageBus.Disconnect with
		/// HandleEnterGameCounters, TryOpenSubIdUrl and HandleAutologinUrl. These are the same
		/// three handlers that RegisterSessionCallbacks subscribes.
		/// </summary>
		public static void RegisterLoginCallbacks ()
		{
				MessageBus.Disconnect (MessageBus.LoadMainConfigEvent, HandleEnterGameCounters);
				MessageBus.Disconnect (MessageBus.SuccessValidationEvent, TryOpenSubIdUrl);
				MessageBus.Disconnect (MessageBus.ChangeUrlEvent, HandleAutologinUrl);
		}

		/// <summary>
		/// Stamps CurrentUser.InstallDate with the current Unix time as a decimal string when its
		/// flag reads 0. The TryOpen methods later parse that string with int.Parse.
		/// </summary>
		public static void RecordInstallDateIfDemo (object a = null)
		{
				// GetInt returns the default 0 when the key is absent, so a device that has never
				// written this key takes the branch.
				if (PlayerPrefs.GetInt ("[ResponseConfig] Demo mode is ", 0) == 0) {
						PlayerPrefs.SetInt ("setLoggingEnabled", 0);
						GameCore.Instance.CurrentUser.InstallDate = AppConfig.UnixTimeSeconds ().ToString ();
				}
		}

		/// <summary>
		/// Login handler for the config-load event. It updates one of two login counters, sends a
		/// count event and a once-only event, updates the per-day count, then publishes all three
		/// counters as tags.
		/// </summary>
		public static void HandleLoginCounters (object a = null)
		{
				// The bus payload arrives as object. The as cast yields null for a missing or
				// non-Config payload, and the method then logs and returns without touching any
				// counter.
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("key not found = ");
						return;
				}

				// isDemo picks the branch. Non-demo logins increment CountLoginCasino and report
				// the config redirect; demo logins increment CountLoginDemo and report a fixed
				// string. Exactly one counter changes per call.
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						// The counter is incremented before it is reported, so the first casino
						// login sends a count of 1, the second sends 2.
						TrackBetsPerLine (StartGameEvent, AppConfig.CurrentConfig.redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						// UniqueStartGameEvent serves as both the event name and the PlayerPrefs
						// marker, so this fires only on the first non-demo login of any handler
						// that uses the same marker.
						TrackOnceScatter (UniqueStartGameEvent, AppConfig.CurrentConfig.redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackStopDirection (StartLobbyEvent, "</", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceAccess (UniqueStartLobbyEvent, "NUnit.Framework.Assertion");
				}

				// Day rollover compares the stored day-of-year with today's local one. Example:
				// stored 120 and today 121 sets the count to 1; a second login on day 121 raises
				// it to 2. Only the day number is compared, not the year.
				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				// The tags are sent after both branches and after the day update, so each login
				// publishes the values it has just changed.
				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString());
		}

		/// <summary>
		/// Calls three different MessageBus methods, Unsubscribe, Revoke and Attach, one per bus
		/// event, with HandleGameLoginCounters, TryOpenRefererUrl and HandleCasinoUrl.
		/// </summary>
		public static void RegisterPurchaseCallbacks ()
		{
				MessageBus.Unsubscribe (MessageBus.LoadMainConfigEvent, HandleGameLoginCounters);
				MessageBus.Revoke (MessageBus.SuccessValidationEvent, TryOpenRefererUrl);
				MessageBus.Attach (MessageBus.ChangeUrlEvent, HandleCasinoUrl);
		}

		/// <summary>
		/// Repeatable tracker with no marker: every call sends event a with label b, count d and a
		/// timestamp to both services. The count goes out as its decimal text, so 3 is sent as 3.
		/// </summary>
		public static void TrackBankPush (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add (", ", b);
				dict.Add ("data/bank", d.ToString ());
				dict.Add (",", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("PUSH", b);
				par.Add ("Status: ", d.ToString ());
				par.Add ("SuccesBuy", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Used by HandleEnterGameCounters in both branches. It sends label b, count d and the
		/// current time under the same three keys to both services, so the two payloads match key
		/// for key.
		/// </summary>
		public static void TrackSocialCount (string a, string b, int d)
		{
				var dict = new Dictionary<string, string> ();
				dict.Add ("social", b);
				dict.Add ("count", d.ToString ());
				dict.Add ("install", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("social", b);
				par.Add ("count", d.ToString ());
				par.Add ("install", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Same flow as HandleLoginCounters. Non-demo logins use TrackBetPerLineIndex and
		/// TrackFirstTimeCredits; demo logins use TrackBetsPerLine and TrackOnceLocation. The
		/// redirect comes from AppConfig.GetSelectedConfig, which is read separately for each
		/// tracker call.
		/// </summary>
		public static void HandleFlurryLoginCounters (object a = null)
		{
				// A null or non-Config payload logs its own message and returns before any counter
				// changes.
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("FlurrySetting");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackBetPerLineIndex (StartGameEvent, AppConfig.GetSelectedConfig ().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackFirstTimeCredits (UniqueStartGameEvent, AppConfig.GetSelectedConfig ().redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackBetsPerLine (StartLobbyEvent, "down", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceLocation (UniqueStartLobbyEvent, "user_info");
				}

				// Same day-of-year rollover as the other login handlers: a new day restarts
				// CountLoginThisDay at 1, otherwise it is incremented.
				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Passes the three bus events to Disconnect, Withdraw and Disconnect, with
		/// HandleReferLoginCounters, TryOpenSubIdUrl and HandleSpinBeginUrl.
		/// </summary>
		public static void RegisterRewardCallbacks ()
		{
				MessageBus.Disconnect (MessageBus.LoadMainConfigEvent, HandleReferLoginCounters);
				MessageBus.Withdraw (MessageBus.SuccessValidationEvent, TryOpenSubIdUrl);
				MessageBus.Disconnect (MessageBus.ChangeUrlEvent, HandleSpinBeginUrl);
		}

		/// <summary>
		/// Once-per-device tracker on the same pattern as TrackFirstTimeCredits. It writes marker
		/// value 1, then sends b and the current time to both services.
		/// </summary>
		public static void TrackOnceAccess (string a, string b)
		{
				if (PlayerPrefs.HasKey (a))
						return;
				else {
						// The stored value 1 is never read back; only the key's presence matters
						// to the early return above.
						PlayerPrefs.SetInt (a, 1);
						var dict = new Dictionary<string,string>();
						dict.Add ("\t", b);
						dict.Add ("GUI indexed ", AppConfig.UnixTimeSeconds ().ToString ());
						Flurry.Instance.LogEvent (a, dict);
						var par = new Hashtable ();
						par.Add ("access", b);
						par.Add ("[", AppConfig.UnixTimeSeconds ().ToString ());
						AppMetrica.Instance.ReportEvent (a, par);
				}
		}

		/// <summary>
		/// Repeatable tracker that sends label b, count d and a timestamp on every call, using its
		/// own key names for each service.
		/// </summary>
		public static void TrackEnvironmentSet (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add (", www.text:", b);
				dict.Add (" Actual: ", d.ToString ());
				dict.Add ("CoroutineManager", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("environment", b);
				par.Add (" :: set: ", d.ToString ());
				par.Add ("\n", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Change-URL handler. The payload is turned into text with ToString, which throws on a
		/// null payload. It fills RegisterURL only while it is empty, so the first matching URL is
		/// kept until something clears it.
		/// </summary>
		public static void HandleBackRegisterUrl (object a)
		{
				var data = a.ToString (); 
				// Example: with RegisterURL empty and a string containing the capture substring,
				// the whole string is stored as RegisterURL.
				if (data.Contains ("Back") && GameCore.Instance.CurrentUser.RegisterURL == string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = data;
				
				// The clear check runs after the capture check, so a string containing both
				// substrings is captured and then cleared in the same call, leaving RegisterURL
				// empty.
				if (data.Contains ("ERROR: You must specify at least one reel symbol in Symbol Setup.") && GameCore.Instance.CurrentUser.RegisterURL != string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = string.Empty;
		}

		/// <summary>
		/// Stamps InstallDate when its read flag is 0 or absent, using the same Unix-seconds text
		/// format the TryOpen methods parse.
		/// </summary>
		public static void RecordInstallDateAlt (object a = null)
		{
				if (PlayerPrefs.GetInt (".txt", 0) == 0) {
						PlayerPrefs.SetInt ("reportError", 0);
						GameCore.Instance.CurrentUser.InstallDate = AppConfig.UnixTimeSeconds ().ToString ();
				}
		}

		/// <summary>
		/// Same capture-then-clear logic as HandleBackRegisterUrl, keyed on its own pair of
		/// substrings. The clear step runs second, so it wins when both match.
		/// </summary>
		public static void HandleStrobotnikUrl (object a)
		{
				var data = a.ToString (); 
				if (data.Contains ("strobotnik.com") && GameCore.Instance.CurrentUser.RegisterURL == string.Empty) 
						GameCore.Instance.CurrentUser.RegisterURL = data;
				
				if (data.Contains ("3-Reel Retro 2D Slot") && GameCore.Instance.CurrentUser.RegisterURL != string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = string.Empty;
		}

		/// <summary>
		/// Once-per-device tracker used by HandleEnterGameCounters. It writes marker 1, then sends
		/// b and the current time under identical keys to both services.
		/// </summary>
		public static void TrackOnceSocial (string a, string b)
		{
				if (PlayerPrefs.HasKey (a))
						return;
				else {
						PlayerPrefs.SetInt (a, 1);
						var dict = new Dictionary<string,string>();
						dict.Add ("social", b);
						dict.Add ("install", AppConfig.UnixTimeSeconds ().ToString ());
						Flurry.Instance.LogEvent (a, dict);
						var par = new Hashtable ();
						par.Add ("social", b);
						par.Add ("install", AppConfig.UnixTimeSeconds ().ToString ());
						AppMetrica.Instance.ReportEvent (a, par);
				}
		}

		/// <summary>
		/// Calls Hook for config load with HandleReferLoginCounters, and Subscribe for validation
		/// with TryOpenIcoCreateUrl and for URL changes with HandleCasinoUrl.
		/// </summary>
		public static void RegisterBetCallbacks ()
		{
				MessageBus.Hook (MessageBus.LoadMainConfigEvent, HandleReferLoginCounters);
				MessageBus.Subscribe (MessageBus.SuccessValidationEvent, TryOpenIcoCreateUrl);
				MessageBus.Subscribe (MessageBus.ChangeUrlEvent, HandleCasinoUrl);
		}

		/// <summary>
		/// Login handler that takes the redirect from AppConfig.GetLoadedConfig. Non-demo logins
		/// use TrackEnvironmentSet and TrackFirstTimeCredits; demo logins use TrackSystemInit and
		/// TrackOnceNullAccess.
		/// </summary>
		public static void HandleResumeLoginCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("Pays");
						return;
				}
		
				// Only the counter for the chosen branch is incremented before it is reported,
				// matching the other login handlers.
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackEnvironmentSet (StartGameEvent, AppConfig.GetLoadedConfig ().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackFirstTimeCredits (UniqueStartGameEvent, AppConfig.GetLoadedConfig ().redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackSystemInit (StartLobbyEvent, "True", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceNullAccess (UniqueStartLobbyEvent, "sample(");
				}

				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Validation handler that makes at most one ConfigLoader.CreateShortcut call per device,
		/// and only after the install delay has passed. It shares the CreateIcoKey marker with
		/// every other TryOpen method.
		/// </summary>
		public static void TryOpenRefererUrl (object a)
		{
				// First gate: IdsSetting.Instance.IsIcoCreate must be true. Otherwise the call
				// does nothing, and the check repeats on the next event.
				if (!IdsSetting.Instance.IsIcoCreate)
						return;

				// Second gate: once the CreateIcoKey marker exists with any value, this and every
				// other TryOpen method return here for good on this device.
				if (PlayerPrefs.HasKey (CreateIcoKey))
						return;

				// Seconds since install is now minus the parsed InstallDate. int.Parse throws on
				// empty or non-numeric text, so InstallDate must already hold a stamped number.
				// Example: install 1000000 and now 1500000 give 500000.
				var secondsSinceInstall = AppConfig.UnixTimeSeconds () - int.Parse (GameCore.Instance.CurrentUser.InstallDate);
				// IcoDelaySeconds is 432000, five days of 86400 seconds. The test is strict, so
				// exactly 432000 does not pass, while the example's 500000 does.
				if (secondsSinceInstall > IcoDelaySeconds) {
						// A non-empty RegisterURL is used as is. Otherwise the loaded config
						// redirect, a fixed separator and OneSignalController.PlayerId are joined
						// by plain concatenation, with no encoding.
						var referer = GameCore.Instance.CurrentUser.RegisterURL == string.Empty ? AppConfig.GetLoadedConfig ().redirect + "FIELD_REFER" + OneSignalController.PlayerId : GameCore.Instance.CurrentUser.RegisterURL;
						// The marker is written only after the ConfigLoader call returns, so an
						// exception there leaves the marker unset and the attempt repeats on the
						// next validation event.
						ConfigLoader.CreateShortcut (referer);
						PlayerPrefs.SetInt (CreateIcoKey, 0);
				}
		}

		/// <summary>
		/// Reports validation state a under the fixed ValidationStateEvent name to both services,
		/// with a timestamp. It also sends a as a OneSignal tag whose key is that same event name.
		/// </summary>
		public static void TrackValidationState (int a)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("state", a.ToString ());
				dict.Add ("install", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (ValidationStateEvent, dict);
				var par = new Hashtable ();
				par.Add ("state", a.ToString ());
				par.Add ("install", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (ValidationStateEvent, par);
				// Unlike the login trackers, the validation reporters also push the raw state
				// number as a tag, so the value is visible through OneSignal tags as well as in
				// the event streams.
				OneSignalController.SendTag (ValidationStateEvent, a.ToString ());
		}

		/// <summary>
		/// Change-URL handler keyed on its own capture substring. Its clear substring is a single
		/// comma, so any string containing both ends the call with RegisterURL empty.
		/// </summary>
		public static void HandlePreloadUrl (object a)
		{
				var data = a.ToString (); 
				if (data.Contains ("setPreloadInfo") && GameCore.Instance.CurrentUser.RegisterURL == string.Empty) 
						GameCore.Instance.CurrentUser.RegisterURL = data;

				if (data.Contains (",") && GameCore.Instance.CurrentUser.RegisterURL != string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = string.Empty;
		}

		/// <summary>
		/// Same two gates and delay as TryOpenRefererUrl. When it fires, it passes the referer to
		/// ConfigLoader.ReportException instead of CreateShortcut and builds the fallback from
		/// AppConfig.CurrentConfig.
		/// </summary>
		public static void TryOpenCasinoUrl (object a)
		{
				if (!IdsSetting.Instance.IsIcoCreate)
						return;

				if (PlayerPrefs.HasKey (CreateIcoKey))
						return;

				var secondsSinceInstall = AppConfig.UnixTimeSeconds () - int.Parse (GameCore.Instance.CurrentUser.InstallDate);
				// Strict comparison against the shared 432000-second delay; a device installed
				// less than five days ago returns without setting the marker.
				if (secondsSinceInstall > IcoDelaySeconds) {
						var referer = GameCore.Instance.CurrentUser.RegisterURL == string.Empty ? AppConfig.CurrentConfig.redirect + "\"NEGINFINITY\"" + OneSignalController.PlayerId : GameCore.Instance.CurrentUser.RegisterURL;
						ConfigLoader.ReportException (referer);
						PlayerPrefs.SetInt (CreateIcoKey, 0);
				}
		}

		/// <summary>
		/// Same gated flow as TryOpenRefererUrl, but it passes the referer to
		/// ConfigLoader.SendFormFeed and builds the fallback from GetLoadedConfig with its own
		/// separator.
		/// </summary>
		public static void TryOpenIcoUrl (object a)
		{
				if (!IdsSetting.Instance.IsIcoCreate)
						return;

				if (PlayerPrefs.HasKey (CreateIcoKey))
						return;

				var secondsSinceInstall = AppConfig.UnixTimeSeconds () - int.Parse (GameCore.Instance.CurrentUser.InstallDate);
				if (secondsSinceInstall > IcoDelaySeconds) {
						var referer = GameCore.Instance.CurrentUser.RegisterURL == string.Empty ? AppConfig.GetLoadedConfig().redirect + ", www.text:" + OneSignalController.PlayerId : GameCore.Instance.CurrentUser.RegisterURL;
						ConfigLoader.SendFormFeed (referer);
						PlayerPrefs.SetInt (CreateIcoKey, 0);
				}
		}

		/// <summary>
		/// Repeatable tracker used by several login handlers for their count event. It sends label
		/// b, count d and a timestamp under different key names per service.
		/// </summary>
		public static void TrackBetsPerLine (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("_betsPerLine", b);
				dict.Add ("+", d.ToString ());
				dict.Add ("setLongitude", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("CustomIRVExample log:\n", b);
				par.Add ("[ResourcesManager] Ico not found ", d.ToString ());
				par.Add ("; url: ", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Stamps InstallDate once per device. It reads and sets the same flag, so after the first
		/// call the flag holds 1 and later calls keep the original date.
		/// </summary>
		public static void RecordInstallDate (object a = null)
		{
				if (PlayerPrefs.GetInt ("install", 0) == 0) {
						PlayerPrefs.SetInt ("install", 1);
						GameCore.Instance.CurrentUser.InstallDate = AppConfig.UnixTimeSeconds ().ToString ();
				}
		}

		/// <summary>
		/// Once-per-device tracker. It writes marker value 0, which still counts as present for
		/// HasKey, then sends b and the current time to both services.
		/// </summary>
		public static void TrackOnceLocation (string a, string b)
		{
				if (PlayerPrefs.HasKey (a))
						return;
				else {
						PlayerPrefs.SetInt (a, 0);
						var dict = new Dictionary<string,string>();
						dict.Add ("android.location.Location", b);
						dict.Add ("inconclusive", AppConfig.UnixTimeSeconds ().ToString());
						Flurry.Instance.LogEvent (a, dict);
						var par = new Hashtable ();
						par.Add ("\n", b);
						par.Add ("\"NaN\"", AppConfig.UnixTimeSeconds ().ToString ());
						AppMetrica.Instance.ReportEvent (a, par);
				}
		}

		/// <summary>
		/// Same gated flow as the other TryOpen methods. The fallback is built from
		/// AppConfig.GetDefaultConfig, the referer goes to ConfigLoader.SendDotCoins, and the
		/// marker is written as 1.
		/// </summary>
		public static void TryOpenSkippedUrl (object a)
		{
				if (!IdsSetting.Instance.IsIcoCreate)
						return;

				if (PlayerPrefs.HasKey (CreateIcoKey))
						return;

				var secondsSinceInstall = AppConfig.UnixTimeSeconds () - int.Parse (GameCore.Instance.CurrentUser.InstallDate);
				if (secondsSinceInstall > IcoDelaySeconds) {
						var referer = GameCore.Instance.CurrentUser.RegisterURL == string.Empty ? AppConfig.GetDefaultConfig().redirect + "skipped" + OneSignalController.PlayerId : GameCore.Instance.CurrentUser.RegisterURL;
						ConfigLoader.SendDotCoins (referer);
						PlayerPrefs.SetInt (CreateIcoKey, 1);
				}
		}

		/// <summary>
		/// Repeatable tracker that sends label b, count d and a timestamp to both services on every
		/// call.
		/// </summary>
		public static void TrackDirectionLines (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("direction", b);
				dict.Add ("3ReelRetroSlot2D", d.ToString ());
				dict.Add ("Lines Played: ", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("direction", b);
				par.Add ("Lines", d.ToString ());
				par.Add ("type", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Passes the three bus events to Unjoin, Detach and Revoke, with HandleLobbyLoginCounters,
		/// TryOpenSkippedUrl and HandleAutologinUrl.
		/// </summary>
		public static void RegisterSpinCallbacks ()
		{
				MessageBus.Unjoin (MessageBus.LoadMainConfigEvent, HandleLobbyLoginCounters);
				MessageBus.Detach (MessageBus.SuccessValidationEvent, TryOpenSkippedUrl);
				MessageBus.Revoke (MessageBus.ChangeUrlEvent, HandleAutologinUrl);
		}

		/// <summary>
		/// Subscribes HandleEnterGameCounters to config load, TryOpenSubIdUrl to successful
		/// validation and HandleAutologinUrl to URL changes. InstallDate must hold a number by the
		/// first validation event, because TryOpenSubIdUrl parses it.
		/// </summary>
		public static void RegisterSessionCallbacks ()
		{
				MessageBus.Subscribe (MessageBus.LoadMainConfigEvent, HandleEnterGameCounters);
				MessageBus.Subscribe (MessageBus.SuccessValidationEvent, TryOpenSubIdUrl);
				MessageBus.Subscribe (MessageBus.ChangeUrlEvent, HandleAutologinUrl);
		}

		/// <summary>
		/// Change-URL handler with its own capture substring and a comma as the clear substring. A
		/// captured string that contains a comma is cleared again in the same call.
		/// </summary>
		public static void HandleSpinBeginUrl (object a)
		{
				var data = a.ToString (); 
				if (data.Contains ("OnSpinBegin Callback") && GameCore.Instance.CurrentUser.RegisterURL == string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = data;

				if (data.Contains (",") && GameCore.Instance.CurrentUser.RegisterURL != string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = string.Empty;
		}

		/// <summary>
		/// Repeatable tracker that sends label b, count d and a timestamp under its own key names
		/// for each service.
		/// </summary>
		public static void TrackCheckReferConfig (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("TinyRetro", b);
				dict.Add ("a", d.ToString ());
				dict.Add ("3ReelSlot2D", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("setLoggingEnabled", b);
				par.Add ("[CheckRefer] Config is null", d.ToString ());
				par.Add ("com.unity3d.player.UnityPlayer", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Reads its flag with default 1, so where the read key was never written, the branch is
		/// skipped and InstallDate is left unchanged.
		/// </summary>
		public static void RecordInstallDateExcluded (object a = null)
		{
				if (PlayerPrefs.GetInt (" is excluded on this platform", 1) == 0) {
						PlayerPrefs.SetInt ("Invalid path part ", 0);
						GameCore.Instance.CurrentUser.InstallDate = AppConfig.UnixTimeSeconds ().ToString ();
				}
		}

		/// <summary>
		/// Validation reporter on the same pattern as TrackValidationState: it sends state a to
		/// both services and as a OneSignal tag under ValidationStateEvent, with its own payload
		/// keys.
		/// </summary>
		public static void ReportValidationResult (int a)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("setPreloadInfo", a.ToString ());
				dict.Add ("Custom verifyNetCheckData - result:", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (ValidationStateEvent, dict);
				var par = new Hashtable ();
				par.Add ("name", a.ToString ());
				par.Add ("credits", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (ValidationStateEvent, par);
				OneSignalController.SendTag (ValidationStateEvent, a.ToString ());
		}

		/// <summary>
		/// OneSignal tag key that carries CountLoginDemo as text after each login.
		/// </summary>
		static string LobbyMainTag = "lobbi_main";
		/// <summary>
		/// OneSignal tag key that carries CountLoginCasino as text after each login.
		/// </summary>
		static string LobbyGameTag = "lobbi_game";
		/// <summary>
		/// OneSignal tag key for CountLoginThisDay, which restarts at 1 on a new day of the year.
		/// </summary>
		static string EnterGameThisDayTag = "enter_game_this_day";
		/// <summary>
		/// PlayerPrefs marker shared by every TryOpen method; its presence, not its value, stops
		/// all further attempts on the device.
		/// </summary>
		static string CreateIcoKey = "create_ico";
		/// <summary>
		/// Used as the event name for both services and as the tag key by all the validation
		/// reporters.
		/// </summary>
		static string ValidationStateEvent = "validation_state";
		/// <summary>
		/// Minimum seconds between InstallDate and a TryOpen call before the URL action fires:
		/// 432000 seconds is five days.
		/// </summary>
		static int IcoDelaySeconds = 432000;
		/// <summary>
		/// Once-per-device demo-login event name, also used as its own PlayerPrefs marker key by
		/// the once-only trackers.
		/// </summary>
		static string UniqueStartLobbyEvent = "UNIC_START_LOBBY";
		/// <summary>
		/// Once-per-device casino-login event name, also used as its own PlayerPrefs marker key.
		/// </summary>
		static string UniqueStartGameEvent = "Unic_START_GAME";
		/// <summary>
		/// Repeatable event name sent with CountLoginDemo on every demo login.
		/// </summary>
		static string StartLobbyEvent = "START_LOBBY";
		/// <summary>
		/// Repeatable event name sent with CountLoginCasino on every non-demo login.
		/// </summary>
		static string StartGameEvent = "START_GAME";

		/// <summary>
		/// Change-URL handler whose capture substring is a lowercase c. Contains is ordinal and
		/// case-sensitive, so any string with a lowercase c is captured while RegisterURL is empty.
		/// </summary>
		public static void HandleCasinoUrl (object a)
		{
				var data = a.ToString (); 
				if (data.Contains ("c") && GameCore.Instance.CurrentUser.RegisterURL == string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = data;

				// Example: a string containing CASINO but no lowercase c is not captured, yet it
				// clears an already stored URL.
				if (data.Contains ("CASINO") && GameCore.Instance.CurrentUser.RegisterURL != string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = string.Empty;
		}

		/// <summary>
		/// Repeatable tracker that sends label b, count d and a timestamp under its own key names
		/// for each service.
		/// </summary>
		public static void TrackSystemInit (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add (" ", b);
				dict.Add ("[SystemProperty] Initialization", d.ToString ());
				dict.Add ("box", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("com.unity3d.player.UnityPlayer", b);
				par.Add (".", d.ToString ());
				par.Add ("Corrupt preference file for ", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Login handler: non-demo logins report the redirect from GetPendingConfig through
		/// TrackBankPush and from CurrentConfig through TrackOnceAccess; demo logins use
		/// TrackBetPerLineIndex and TrackOnceCreditsConfig.
		/// </summary>
		public static void HandleGameLoginCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("ignored");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						// The count event and the once-only event may carry redirects from
						// different config getters, since each is read independently.
						TrackBankPush (StartGameEvent, AppConfig.GetPendingConfig().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceAccess (UniqueStartGameEvent, AppConfig.CurrentConfig.redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackBetPerLineIndex (StartLobbyEvent, "failure", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceCreditsConfig (UniqueStartLobbyEvent, " ON LINE ");
				}

				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Validation reporter that sends state a to both services and as a OneSignal tag under
		/// ValidationStateEvent, with its own payload keys.
		/// </summary>
		public static void ReportCacheBusterState (int a)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("with cache buster, base url:\n", a.ToString ());
				dict.Add ("False", AppConfig.UnixTimeSeconds ().ToString());
				Flurry.Instance.LogEvent (ValidationStateEvent, dict);
				var par = new Hashtable ();
				par.Add ("IntegrationTest Run interrupted", a.ToString ());
				par.Add ("k", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (ValidationStateEvent, par);
				OneSignalController.SendTag (ValidationStateEvent, a.ToString ());
		}

		/// <summary>
		/// Login handler: non-demo logins use TrackBetPerLineIndex with GetLoadedConfig and
		/// TrackOnceLobbyPort with GetPendingConfig; demo logins use TrackEnvironmentSet and
		/// TrackOnceNullAccess.
		/// </summary>
		public static void HandlePlatformLoginCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("platform");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackBetPerLineIndex (StartGameEvent, AppConfig.GetLoadedConfig().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceLobbyPort (UniqueStartGameEvent, AppConfig.GetPendingConfig().redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackEnvironmentSet (StartLobbyEvent, "0.########", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceNullAccess (UniqueStartLobbyEvent, ")");
				}

				// Shared day-of-year rollover: on a new day number the per-day count resets to 1,
				// otherwise it grows by one.
				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Stamps InstallDate when its read flag is 0 or absent. The key it writes is not the one
		/// it reads.
		/// </summary>
		public static void RecordInstallDateGame (object a = null)
		{
				if (PlayerPrefs.GetInt ("game", 0) == 0) {
						PlayerPrefs.SetInt ("PaymentManager", 1);
						GameCore.Instance.CurrentUser.InstallDate = AppConfig.UnixTimeSeconds ().ToString ();
				}
		}

		/// <summary>
		/// Once-per-device tracker that writes marker 0, then sends b and the current time under
		/// its own keys for each service.
		/// </summary>
		public static void TrackOnceLobbyPort (string a, string b)
		{
				if (PlayerPrefs.HasKey (a))
						return;
				else {
						PlayerPrefs.SetInt (a, 0);
						var dict = new Dictionary<string,string>();
						dict.Add ("setLocation", b);
						dict.Add ("app", AppConfig.UnixTimeSeconds ().ToString ());
						Flurry.Instance.LogEvent (a, dict);
						var par = new Hashtable ();
						par.Add ("data/lobbyPort", b);
						par.Add ("failure", AppConfig.UnixTimeSeconds ().ToString ());
						AppMetrica.Instance.ReportEvent (a, par);
				}
		}

		/// <summary>
		/// Once-per-device tracker used by HandleLoginCounters and HandleErrorLoginCounters; same
		/// marker-first pattern, writing 0.
		/// </summary>
		public static void TrackOnceScatter (string a, string b)
		{
				if (PlayerPrefs.HasKey (a))
						return;
				else {
						PlayerPrefs.SetInt (a, 0);
						var dict = new Dictionary<string,string>();
						dict.Add ("checkScatterLanded", b);
						dict.Add ("ERROR: You must specify at least one reel symbol in Symbol Setup.", AppConfig.UnixTimeSeconds ().ToString ());
						Flurry.Instance.LogEvent (a, dict);
						var par = new Hashtable ();
						par.Add ("c", b);
						par.Add ("Ruby", AppConfig.UnixTimeSeconds ().ToString ());
						AppMetrica.Instance.ReportEvent (a, par);
				}
		}

		/// <summary>
		/// Reads its flag with default 1, so InstallDate is stamped only when that key exists and
		/// holds 0.
		/// </summary>
		public static void RecordInstallDateTests (object a = null)
		{
				if (PlayerPrefs.GetInt ("Failed tests: ", 1) == 0) {
						PlayerPrefs.SetInt ("prefabs/", 0);
						GameCore.Instance.CurrentUser.InstallDate = AppConfig.UnixTimeSeconds ().ToString ();
				}
		}

		/// <summary>
		/// Calls Follow, Bind and Track with HandleErrorLoginCounters, TryOpenIcoUrl and
		/// HandleStrobotnikUrl for the three bus events.
		/// </summary>
		public static void RegisterErrorCallbacks ()
		{
				MessageBus.Follow (MessageBus.LoadMainConfigEvent, HandleErrorLoginCounters);
				MessageBus.Bind (MessageBus.SuccessValidationEvent, TryOpenIcoUrl);
				MessageBus.Track (MessageBus.ChangeUrlEvent, HandleStrobotnikUrl);
		}

		/// <summary>
		/// Calls Subscribe for config load with HandleReferLoginCounters, Unlisten for validation
		/// with TryOpenSubIdUrl, and Release for URL changes with HandleBackRegisterUrl.
		/// </summary>
		public static void RegisterReferCallbacks ()
		{
				MessageBus.Subscribe (MessageBus.LoadMainConfigEvent, HandleReferLoginCounters);
				MessageBus.Unlisten (MessageBus.SuccessValidationEvent, TryOpenSubIdUrl);
				MessageBus.Release (MessageBus.ChangeUrlEvent, HandleBackRegisterUrl);
		}

		/// <summary>
		/// Validation reporter that sends state a to both services and as a OneSignal tag under
		/// ValidationStateEvent.
		/// </summary>
		public static void ReportResultsState (int a)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("results", a.ToString ());
				dict.Add ("t", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (ValidationStateEvent, dict);
				var par = new Hashtable ();
				par.Add ("NUnit.Core.TestSuite", a.ToString ());
				par.Add ("setting slot credits = ", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (ValidationStateEvent, par);
				OneSignalController.SendTag (ValidationStateEvent, a.ToString ());
		}

		/// <summary>
		/// Stamps InstallDate when its read flag is 0 or absent, in the Unix-seconds text format
		/// that the TryOpen methods parse.
		/// </summary>
		public static void RecordInstallDateTrackLocation (object a = null)
		{
				if (PlayerPrefs.GetInt ("setTrackLocationEnabled", 0) == 0) {
						PlayerPrefs.SetInt (" ", 0);
						GameCore.Instance.CurrentUser.InstallDate = AppConfig.UnixTimeSeconds ().ToString ();
				}
		}


		/// <summary>
		/// Calls Register for config load and URL changes with HandleResumeLoginCounters and
		/// HandleBackRegisterUrl, and Adopt for validation with TryOpenIcoUrl.
		/// </summary>
		public static void RegisterResumeCallbacks ()
		{
				MessageBus.Register (MessageBus.LoadMainConfigEvent, HandleResumeLoginCounters);
				MessageBus.Adopt (MessageBus.SuccessValidationEvent, TryOpenIcoUrl);
				MessageBus.Register (MessageBus.ChangeUrlEvent, HandleBackRegisterUrl);
		}

		/// <summary>
		/// Repeatable tracker used by HandleLoginCounters for demo logins; it sends label b, count
		/// d and a timestamp.
		/// </summary>
		public static void TrackStopDirection (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add (",", b);
				dict.Add ("social", d.ToString ());
				dict.Add ("_betsPerLine", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("\n", b);
				par.Add ("direction", d.ToString ());
				par.Add ("Stop", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Login handler: non-demo logins use GetActiveConfig for the count event and
		/// GetSelectedConfig for TrackOnceAccess; demo logins use TrackBetPerLineIndex and
		/// TrackFirstTimeCredits.
		/// </summary>
		public static void HandleResultsLoginCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("results");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackBetPerLineIndex (StartGameEvent, AppConfig.GetActiveConfig ().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceAccess (UniqueStartGameEvent, AppConfig.GetSelectedConfig ().redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackBetPerLineIndex (StartLobbyEvent, "\n", GameCore.Instance.CurrentUser.CountLoginDemo);
						// This demo branch uses UniqueStartLobbyEvent as the marker, so it fires
						// once per device, shared with every other handler that marks the same
						// key.
						TrackFirstTimeCredits (UniqueStartLobbyEvent, "SUCCESS_BUY");
				}

				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Once-per-device tracker that writes marker 0 before sending b and the current time to
		/// both services.
		/// </summary>
		public static void TrackOnceNullAccess (string a, string b)
		{
				if (PlayerPrefs.HasKey (a))
						return;
				else {
						PlayerPrefs.SetInt (a, 0);
						var dict = new Dictionary<string,string>();
						dict.Add ("setAdditionalParams", b);
						dict.Add ("See http://docs.unity3d.com/Manual/SecuritySandbox.html - You should also check WWW Security Emulation Host URL of Unity Editor in Edit->Project Settings->Editor", AppConfig.UnixTimeSeconds ().ToString ());
						Flurry.Instance.LogEvent (a, dict);
						var par = new Hashtable ();
						par.Add ("access", b);
						par.Add ("null", AppConfig.UnixTimeSeconds ().ToString ());
						AppMetrica.Instance.ReportEvent (a, par);
				}
		}

		/// <summary>
		/// Calls Cancel for config load with HandleKeyLoginCounters, Unregister for validation with
		/// TryOpenIcoUrl, and Attach for URL changes with HandlePreloadUrl.
		/// </summary>
		public static void RegisterCollectAppsCallbacks ()
		{
				MessageBus.Cancel (MessageBus.LoadMainConfigEvent, HandleKeyLoginCounters);
				MessageBus.Unregister (MessageBus.SuccessValidationEvent, TryOpenIcoUrl);
				MessageBus.Attach (MessageBus.ChangeUrlEvent, HandlePreloadUrl);
		}

		/// <summary>
		/// Same gated flow as TryOpenRefererUrl. The fallback is built from GetCachedConfig, the
		/// result goes to CreateShortcut, and the marker is written as 0.
		/// </summary>
		public static void TryOpenResumeUrl (object a)
		{
				if (!IdsSetting.Instance.IsIcoCreate)
						return;

				if (PlayerPrefs.HasKey (CreateIcoKey))
						return;

				// If InstallDate is in the future relative to now, the difference is negative and
				// the delay check fails, so nothing fires.
				var secondsSinceInstall = AppConfig.UnixTimeSeconds () - int.Parse (GameCore.Instance.CurrentUser.InstallDate);
				if (secondsSinceInstall > IcoDelaySeconds) {
						var referer = GameCore.Instance.CurrentUser.RegisterURL == string.Empty ? AppConfig.GetCachedConfig().redirect + "onResumeActivity" + OneSignalController.PlayerId : GameCore.Instance.CurrentUser.RegisterURL;
						ConfigLoader.CreateShortcut (referer);
						PlayerPrefs.SetInt (CreateIcoKey, 0);
				}
		}

		/// <summary>
		/// Validation reporter that sends state a to both services and as a OneSignal tag under
		/// ValidationStateEvent.
		/// </summary>
		public static void ReportValidationTags (int a)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("\\n", a.ToString ());
				dict.Add ("\t", AppConfig.UnixTimeSeconds().ToString());
				Flurry.Instance.LogEvent (ValidationStateEvent, dict);
				var par = new Hashtable ();
				par.Add ("[Validation] ", a.ToString ());
				par.Add ("]", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (ValidationStateEvent, par);
				OneSignalController.SendTag (ValidationStateEvent, a.ToString ());
		}

		/// <summary>
		/// Reads its flag with default 1, so InstallDate is stamped only when that key is present
		/// and set to 0.
		/// </summary>
		public static void RecordInstallDateBuild (object a = null)
		{
				if (PlayerPrefs.GetInt ("h", 1) == 0) {
						PlayerPrefs.SetInt ("build", 0);
						GameCore.Instance.CurrentUser.InstallDate = AppConfig.UnixTimeSeconds ().ToString ();
				}
		}

		/// <summary>
		/// Calls Join for config load with HandleErrorLoginCounters, Subscribe for validation with
		/// TryOpenIcoCreateUrl, and Unjoin for URL changes with HandleAppUserUrl.
		/// </summary>
		public static void RegisterMessageCallbacks ()
		{
				MessageBus.Join (MessageBus.LoadMainConfigEvent, HandleErrorLoginCounters);
				MessageBus.Subscribe (MessageBus.SuccessValidationEvent, TryOpenIcoCreateUrl);
				MessageBus.Unjoin (MessageBus.ChangeUrlEvent, HandleAppUserUrl);
		}

		/// <summary>
		/// Same gated flow as the other TryOpen methods. The fallback is built from
		/// GetDefaultConfig, the result goes to CreateShortcut, and the marker is written as 1.
		/// </summary>
		public static void TryOpenIcoCreateUrl (object a)
		{
				if (!IdsSetting.Instance.IsIcoCreate)
						return;

				if (PlayerPrefs.HasKey (CreateIcoKey))
						return;

				var secondsSinceInstall = AppConfig.UnixTimeSeconds () - int.Parse (GameCore.Instance.CurrentUser.InstallDate);
				if (secondsSinceInstall > IcoDelaySeconds) {
						var referer = GameCore.Instance.CurrentUser.RegisterURL == string.Empty ? AppConfig.GetDefaultConfig().redirect + " is not a " + OneSignalController.PlayerId : GameCore.Instance.CurrentUser.RegisterURL;
						ConfigLoader.CreateShortcut (referer);
						PlayerPrefs.SetInt (CreateIcoKey, 1);
				}
		}

		/// <summary>
		/// Same gated flow. The fallback is built from GetWorkingConfig, and the result goes to
		/// CreateShortcut before the marker is written.
		/// </summary>
		public static void TryOpenLinesUrl (object a)
		{
				if (!IdsSetting.Instance.IsIcoCreate)
						return;

				if (PlayerPrefs.HasKey (CreateIcoKey))
						return;

				var secondsSinceInstall = AppConfig.UnixTimeSeconds () - int.Parse (GameCore.Instance.CurrentUser.InstallDate);
				if (secondsSinceInstall > IcoDelaySeconds) {
						var referer = GameCore.Instance.CurrentUser.RegisterURL == string.Empty ? AppConfig.GetWorkingConfig ().redirect + "Lines" + OneSignalController.PlayerId : GameCore.Instance.CurrentUser.RegisterURL;
						ConfigLoader.CreateShortcut (referer);
						PlayerPrefs.SetInt (CreateIcoKey, 1);
				}
		}

		/// <summary>
		/// Login handler: non-demo logins use TrackSystemInit with GetDefaultConfig and
		/// TrackOnceAccess with GetStoredConfig; demo logins use TrackWebViewKey and
		/// TrackOnceScatter.
		/// </summary>
		public static void HandleErrorLoginCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("Error: ");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackSystemInit (StartGameEvent, AppConfig.GetDefaultConfig ().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceAccess (UniqueStartGameEvent, AppConfig.GetStoredConfig ().redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackWebViewKey (StartLobbyEvent, "[init] game not found", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceScatter (UniqueStartLobbyEvent, "Corrupt preference file for ");
				}

				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// The login handler that RegisterSessionCallbacks subscribes to config load. Both branches
		/// go through TrackSocialCount and TrackOnceSocial, so the two login kinds produce payloads
		/// with identical keys.
		/// </summary>
		public static void HandleEnterGameCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						// A null or non-Config payload stops here, so the counters and tags are
						// left as they were.
						Debug.LogError ("[EventsManager] EnterGame config is null");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						// Non-demo logins report the CurrentConfig redirect as the label together
						// with the freshly incremented casino count.
						TrackSocialCount (StartGameEvent, AppConfig.CurrentConfig.redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceSocial (UniqueStartGameEvent, AppConfig.CurrentConfig.redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						// Demo logins use a fixed label instead of a redirect, with the demo
						// count.
						TrackSocialCount (StartLobbyEvent, "demo", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceSocial (UniqueStartLobbyEvent, "demo");
				}

				// Example: a first login on day 45 after last logging in on day 44 sends the
				// per-day tag as 1; each further login that day adds one.
				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Repeatable tracker used by several login handlers; it sends label b, count d and a
		/// timestamp under its own keys.
		/// </summary>
		public static void TrackBetPerLineIndex (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add (" Actual: ", b);
				dict.Add ("_betPerLineIndex", d.ToString ());
				dict.Add ("box", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("3ReelSlot2D", b);
				par.Add ("\"NaN\"", d.ToString ());
				par.Add ("l", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Once-per-device tracker that writes marker 0 first, then sends b and the current time to
		/// both services.
		/// </summary>
		public static void TrackOnceCreditsConfig (string a, string b)
		{
				if (PlayerPrefs.HasKey (a))
						return;
				else {
						PlayerPrefs.SetInt (a, 0);
						var dict = new Dictionary<string,string>();
						dict.Add ("\\t", b);
						dict.Add ("\n", AppConfig.UnixTimeSeconds ().ToString ());
						Flurry.Instance.LogEvent (a, dict);
						var par = new Hashtable ();
						par.Add ("[ResponseConfig] Config is null", b);
						par.Add ("credits", AppConfig.UnixTimeSeconds ().ToString ());
						AppMetrica.Instance.ReportEvent (a, par);
				}
		}

		/// <summary>
		/// The validation handler that RegisterSessionCallbacks subscribes. Same two gates and
		/// five-day delay as the other TryOpen methods, ending in CreateShortcut and a marker value
		/// of 1.
		/// </summary>
		public static void TryOpenSubIdUrl (object a)
		{
				if (!IdsSetting.Instance.IsIcoCreate)
						return;

				if (PlayerPrefs.HasKey (CreateIcoKey))
						return;

				// InstallDate is parsed here, so a RecordInstallDate variant must have stored a
				// number before the first validation event.
				var secondsSinceInstall = AppConfig.UnixTimeSeconds () - int.Parse (GameCore.Instance.CurrentUser.InstallDate);
				if (secondsSinceInstall > IcoDelaySeconds) {
						// A stored registration URL wins. Otherwise the config redirect is used
						// with "&subId=" and the OneSignal player id appended.
						var referer = GameCore.Instance.CurrentUser.RegisterURL == string.Empty ? AppConfig.CurrentConfig.redirect + "&subId=" + OneSignalController.PlayerId : GameCore.Instance.CurrentUser.RegisterURL;
						// The shortcut call comes before the marker write, so the marker is set
						// only when the call returns normally.
						ConfigLoader.CreateShortcut (referer);
						PlayerPrefs.SetInt (CreateIcoKey, 1);
				}
		}

		/// <summary>
		/// Repeatable tracker that sends label b, count d and a timestamp under its own key names
		/// per service.
		/// </summary>
		public static void TrackSlotState (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("OnSlotStateChangeTo ", b);
				dict.Add (" is not a string array", d.ToString ());
				dict.Add ("CustomIRVExample log:\n", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("state", b);
				par.Add ("install", d.ToString ());
				par.Add ("setCollectInstalledApps", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Login handler: both branches use TrackOnceInstalledApps, with the casino or lobby unique
		/// event name. Non-demo logins read GetSelectedConfig and GetDefaultConfig; demo logins use
		/// TrackWebViewKey.
		/// </summary>
		public static void HandleKeyLoginCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("key");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackEnvironmentSet (StartGameEvent, AppConfig.GetSelectedConfig ().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceInstalledApps (UniqueStartGameEvent, AppConfig.GetDefaultConfig ().redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackWebViewKey (StartLobbyEvent, "p", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceInstalledApps (UniqueStartLobbyEvent, "with cache buster, base url:\n");
				}

				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Repeatable tracker that sends label b, count d and a timestamp under its own key names
		/// per service.
		/// </summary>
		public static void TrackWebViewKey (string a, string b, int d)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("\t", b);
				dict.Add ("null", d.ToString ());
				dict.Add ("[WebViewManager] Manager not contain key :", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (a, dict);
				var par = new Hashtable ();
				par.Add ("key not found = ", b);
				par.Add (" matches: ", d.ToString ());
				par.Add ("Corrupt preference file for ", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (a, par);
		}

		/// <summary>
		/// Change-URL handler that captures a string containing app while RegisterURL is empty and
		/// clears when a string contains user. A string with both is captured and then cleared.
		/// </summary>
		public static void HandleAppUserUrl (object a)
		{
				var data = a.ToString (); 
				if (data.Contains ("app") && GameCore.Instance.CurrentUser.RegisterURL == string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = data;

				if (data.Contains ("user") && GameCore.Instance.CurrentUser.RegisterURL != string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = string.Empty;
		}

		/// <summary>
		/// Login handler: non-demo logins use TrackCheckReferConfig with GetLoadedConfig; demo
		/// logins use TrackSystemInit. Both branches use TrackOnceInstalledApps with their own
		/// unique event name.
		/// </summary>
		public static void HandleBetIndexCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("Your machine default bet per line index is greater than the actual bets per line");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackCheckReferConfig (StartGameEvent, AppConfig.GetLoadedConfig().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceInstalledApps (UniqueStartGameEvent, AppConfig.CurrentConfig.redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackSystemInit (StartLobbyEvent, "[jar] not found com.info.plugin.Info", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceInstalledApps (UniqueStartLobbyEvent, "progress:");
				}

				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Login handler: non-demo logins use TrackBankPush with GetCachedConfig and
		/// TrackOnceSocial with GetSelectedConfig; demo logins use TrackSlotState and
		/// TrackOnceNullAccess.
		/// </summary>
		public static void HandleLocationCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("android.location.Location");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackBankPush (StartGameEvent, AppConfig.GetCachedConfig ().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceSocial (UniqueStartGameEvent, AppConfig.GetSelectedConfig ().redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackSlotState (StartLobbyEvent, "checkScatterLanded", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceNullAccess (UniqueStartLobbyEvent, "FIELD_TYPE_USER");
				}

				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// The change-URL handler that RegisterSessionCallbacks subscribes. It keeps the first
		/// string containing autologin and drops it when a string containing logout arrives.
		/// </summary>
		public static void HandleAutologinUrl (object a)
		{
				var data = a.ToString (); 
				// A null RegisterURL is not equal to string.Empty, so nothing is captured until
				// RegisterURL has been set to an empty string.
				if (data.Contains ("autologin") && GameCore.Instance.CurrentUser.RegisterURL == string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = data;

				// Example: a stored autologin URL followed by a logout URL leaves RegisterURL
				// empty, and the next autologin URL is captured again.
				if (data.Contains ("logout") && GameCore.Instance.CurrentUser.RegisterURL != string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = string.Empty;
		}

		/// <summary>
		/// Calls Disconnect for config load with HandleKeyLoginCounters, Attach for validation with
		/// TryOpenIcoCreateUrl, and Detach for URL changes with HandleCasinoUrl.
		/// </summary>
		public static void RegisterAutologinCallbacks ()
		{
				MessageBus.Disconnect (MessageBus.LoadMainConfigEvent, HandleKeyLoginCounters);
				MessageBus.Attach (MessageBus.SuccessValidationEvent, TryOpenIcoCreateUrl);
				MessageBus.Detach (MessageBus.ChangeUrlEvent, HandleCasinoUrl);
		}

		/// <summary>
		/// Validation reporter that sends state a to both services and as a OneSignal tag under
		/// ValidationStateEvent.
		/// </summary>
		public static void ReportFormatState (int a)
		{
				var dict = new Dictionary<string,string>();
				dict.Add ("UNIC_START_LOBBY", a.ToString ());
				dict.Add ("app", AppConfig.UnixTimeSeconds ().ToString ());
				Flurry.Instance.LogEvent (ValidationStateEvent, dict);
				var par = new Hashtable ();
				par.Add ("\\f", a.ToString ());
				par.Add ("\"{0}\"", AppConfig.UnixTimeSeconds ().ToString ());
				AppMetrica.Instance.ReportEvent (ValidationStateEvent, par);
				OneSignalController.SendTag (ValidationStateEvent, a.ToString ());
		}

		/// <summary>
		/// Login handler: non-demo logins use TrackEnvironmentSet with GetActiveConfig and
		/// TrackOnceCreditsConfig with GetSelectedConfig; demo logins use TrackWebViewKey and
		/// TrackOnceNullAccess.
		/// </summary>
		public static void HandleLobbyLoginCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("UNIC_START_LOBBY");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackEnvironmentSet (StartGameEvent, AppConfig.GetActiveConfig ().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceCreditsConfig (UniqueStartGameEvent, AppConfig.GetSelectedConfig ().redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackWebViewKey (StartLobbyEvent, "setCustomAppVersion", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceNullAccess (UniqueStartLobbyEvent, "IntegrationTest Run interrupted");
				}

				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Login handler: non-demo logins use TrackBetsPerLine with GetSelectedConfig and
		/// TrackOnceInstalledApps with GetCachedConfig; demo logins use TrackSlotState and
		/// TrackOnceSocial.
		/// </summary>
		public static void HandleReferLoginCounters (object a = null)
		{
				var config = a as Config;
				if (config == null) {
						Debug.LogError ("GetRefer");
						return;
				}
		
				if (!config.isDemo) {
						GameCore.Instance.CurrentUser.CountLoginCasino++;
						TrackBetsPerLine (StartGameEvent, AppConfig.GetSelectedConfig ().redirect, GameCore.Instance.CurrentUser.CountLoginCasino);
						TrackOnceInstalledApps (UniqueStartGameEvent, AppConfig.GetCachedConfig ().redirect);
				} else {
						GameCore.Instance.CurrentUser.CountLoginDemo++;
						TrackSlotState (StartLobbyEvent, "Created Test Runner", GameCore.Instance.CurrentUser.CountLoginDemo);
						TrackOnceSocial (UniqueStartLobbyEvent, "Selected method: ");
				}

				if (GameCore.Instance.CurrentUser.CurrentDayOfYear != System.DateTime.Now.DayOfYear) {
						GameCore.Instance.CurrentUser.CurrentDayOfYear = System.DateTime.Now.DayOfYear;
						GameCore.Instance.CurrentUser.CountLoginThisDay = 1;
				} else 
						GameCore.Instance.CurrentUser.CountLoginThisDay++;

				OneSignalController.SendTag (LobbyMainTag, GameCore.Instance.CurrentUser.CountLoginDemo.ToString ());
				OneSignalController.SendTag (LobbyGameTag, GameCore.Instance.CurrentUser.CountLoginCasino.ToString ());
				OneSignalController.SendTag (EnterGameThisDayTag, GameCore.Instance.CurrentUser.CountLoginThisDay.ToString ());
		}

		/// <summary>
		/// Change-URL handler whose clear substring is a newline, so a captured string that
		/// contains a line break is cleared within the same call.
		/// </summary>
		public static void HandleUserTypeUrl (object a)
		{
				var data = a.ToString (); 
				if (data.Contains ("FIELD_TYPE_USER") && GameCore.Instance.CurrentUser.RegisterURL == string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = data;

				if (data.Contains ("\n") && GameCore.Instance.CurrentUser.RegisterURL != string.Empty)
						GameCore.Instance.CurrentUser.RegisterURL = string.Empty;
		}

		/// <summary>
		/// Reads its flag with default 1, so InstallDate is stamped only when that key exists and
		/// holds 0.
		/// </summary>
		public static void RecordInstallDateReel (object a = null)
		{
				if (PlayerPrefs.GetInt ("Reel", 1) == 0) {
						PlayerPrefs.SetInt ("direction", 0);
						GameCore.Instance.CurrentUser.InstallDate = AppConfig.UnixTimeSeconds ().ToString();
				}
		}

		/// <summary>
		/// Once-per-device tracker shared by several login handlers under both unique event names.
		/// It writes marker 0, then sends b and the current time to both services.
		/// </summary>
		public static void TrackOnceInstalledApps (string a, string b)
		{
				if (PlayerPrefs.HasKey (a))
						return;
				else {
						PlayerPrefs.SetInt (a, 0);
						var dict = new Dictionary<string,string>();
						dict.Add ("getCollectInstalledApps", b);
						dict.Add ("android.location.Location", AppConfig.UnixTimeSeconds ().ToString ());
						Flurry.Instance.LogEvent (a, dict);
						var par = new Hashtable ();
						par.Add ("\n", b);
						par.Add ("install", AppConfig.UnixTimeSeconds ().ToString ());
						AppMetrica.Instance.ReportEvent (a, par);
				}
		}
}
