/*
 * Boots the game and opens its web pages. After one frame, the first instance becomes the static
 * singleton, records orientation, sets up the game controller and persists across scenes. Once the
 * internet checker is ready it starts session, config, payment and analytics services. When the
 * main config arrives, a web page opens now if the session is ready with nothing pending, or later
 * when the session asks. User info loads on first access and is saved on pause and quit.
 */
using System;
using System.Collections;
using UnityEngine;

public class GameCore : MonoBehaviour
{
	[SerializeField]
	private GameController gameController;

	private UserInfo currentUser;

	private bool isLoaded = false;

	private Vector2 startScreenRes;

	private Orientation orientation;

	private static GameCore instance;

	/// <summary>
	/// Static, so every instance shares the scene; the setter publishes a change event on each
	/// assignment, even an unchanged value.
	/// </summary>
	private static ConnectionState currentScene = ConnectionState.Lobby;

	private SessionState session = new SessionState();

	private WebViewHost webViewHost = new WebViewHost();

	public static ConnectionState CurrentScene
	{
		get
		{
			return currentScene;
		}
		set
		{
			currentScene = value;
			MessageBus.Publish(MessageBus.GameStateChangeEvent, currentScene);
		}
	}

	public Orientation Orientation
	{
		get
		{
			return orientation;
		}
	}

	public UserInfo CurrentUser
	{
		get
		{
			if (currentUser == null)
			{
				// If loading returns null, the next read loads and initializes the store again.
				currentUser = UserInfoStorage.LoadSavedUserInfo();
				UserDataStore.Initialize(currentUser);
			}
			return currentUser;
		}
	}

	public WebViewHost WebView
	{
		get
		{
			return webViewHost;
		}
	}

	public static GameCore Instance
	{
		get
		{
			return instance;
		}
	}

	private IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		MessageBus.Subscribe(MessageBus.LoadMainConfigEvent, OnMainConfigLoaded);
		if (instance == null)
		{
			instance = this;
			UpdateOrientation();
			gameController.Initialization(orientation);
			DontDestroyOnLoad(this);
			if (!InternetChecker.IsInitialized)
			{
				// Initialization is deferred until the checker raises its event.
				InternetChecker.Initialization += Initialize;
			}
			else
			{
				Initialize();
			}
		}
		else
		{
			// A second copy, such as one from reloading the scene, removes itself and its handler so
			// only the first persistent instance stays.
			MessageBus.Unsubscribe(MessageBus.LoadMainConfigEvent, OnMainConfigLoaded);
			Destroy(gameObject);
		}
	}

	private void Initialize()
	{
		Debug.LogError("[GameCore] Initialization");
		isLoaded = true;
		EventsManager.RecordInstallDate(null);
		session.Initialization();
		ConfigLoader.Initialization();
		SetupHelper.ReadReferrer();
		PaymentManager.Instance.Initialization();
		EventsManager.RegisterSessionCallbacks();
		Analytics.MonoSingleton<Analytics.Flurry>.Instance.StartSession(IdsSetting.Instance.Flurry, IdsSetting.Instance.Flurry);
	}

	private void UpdateOrientation()
	{
		// A 1920x1080 screen gives Landscape; a square screen gives Portrait, since the width must
		// be strictly greater.
		orientation = Screen.width > Screen.height ? Orientation.Landscape : Orientation.Portrait;
		// Kept so Update can spot a resolution change and recompute orientation.
		startScreenRes = new Vector2(Screen.width, Screen.height);
		MessageBus.Publish(MessageBus.OrientationChangeEvent, orientation);
	}

	private void OnMainConfigLoaded(object data = null)
	{
		if (session.IsReady)
		{
			if (session.PendingCount == 0)
			{
				OpenWebPage();
			}
		}
		else
		{
			// Each config event that arrives before the session is ready adds another handler.
			session.OnRequestShowAd += OpenWebPage;
		}
	}

	private void OpenWebPage()
	{
		// Pending status text takes priority and is cleared, so the next call uses the redirect
		// flow.
		if (AppConfig.StatusText != string.Empty)
		{
			WebView.Open(GameModeTags.PushTag, AppConfig.StatusText.Trim() + "&subId=" + OneSignalController.PlayerId, null, null, false);
			AppConfig.StatusText = string.Empty;
			return;
		}
		MessageBus.Publish(MessageBus.SuccessValidationEvent, null);
		// A saved registration URL is used as is; otherwise the configured redirect gets the
		// OneSignal player id appended.
		string url = Instance.CurrentUser.RegisterURL == string.Empty ? AppConfig.CurrentConfig.redirect + "&subId=" + OneSignalController.PlayerId : Instance.CurrentUser.RegisterURL;
		WebView.Open(GameModeTags.CasinoTag, url, new UniWebViewEdgeInsets(0, 0, 0, 0), new UniWebViewEdgeInsets(0, 0, 0, 0), true);
	}

	private void Update()
	{
		if (UnityEngine.Input.GetKeyDown(KeyCode.Escape))
		{
			if (CurrentScene == ConnectionState.Slots || CurrentScene == ConnectionState.Lobby)
			{
				// Escape only closes a game slot when online and one is open.
				if (InternetChecker.IsInternet() && WebView.HasSlot(GameModeTags.GameTag))
				{
					WebView.CloseSlotToLobby(GameModeTags.GameTag);
					CurrentScene = ConnectionState.Lobby;
				}
			}
		}
		if (Screen.width != startScreenRes.x || Screen.height != startScreenRes.y)
		{
			UpdateOrientation();
		}
	}

	private void OnApplicationPause(bool paused)
	{
		if (paused)
		{
			UserInfoStorage.StoreUserInfo(CurrentUser);
			PlayerPrefs.Save();
		}
		else if (isLoaded)
		{
			// isLoaded stops resume checks before Initialize has run.
			session.CheckOnResume(OpenWebPage);
		}
	}

	private void OnApplicationQuit()
	{
		UserInfoStorage.StoreUserInfo(CurrentUser);
		PlayerPrefs.Save();
	}
}
