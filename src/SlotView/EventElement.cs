/*
 * Shows one web page at a time in a UniWebView built from a prefab, together with a WebUI overlay
 * whose close callback tears the view down. A Show method stores any insets it is given and builds
 * the view through one of three Create methods if none is live. It then loads the URL, or, when
 * InternetChecker reports no connection, loads a fixed fallback string and sets
 * GameCore.CurrentScene. Load-begin handlers record the URL, raise OnUrlChanged, pass the URL to
 * MessageBus and can close the view. Each Close method fires OnClosed once, sets the scene, hides
 * and destroys the view, detaches handlers and nulls webView, so the next Show builds a new one.
 */
using System;
using UnityEngine;

namespace SlotView
{
	public class EventElement
	{
		/// <summary>
		/// Prefab instance that holds the UniWebView component; every Close method destroys it.
		/// </summary>
		private GameObject webViewObject;

		/// <summary>
		/// Non-null means a view is live. Every Create method does nothing while it is set, so a
		/// Show call keeps the handlers wired by whichever Create ran first after the last close.
		/// Every Close sets it to null.
		/// </summary>
		private UniWebView webView;

		/// <summary>
		/// Close-button overlay made alongside the view. Close methods only hide it, and the next
		/// Create replaces the reference with a new one.
		/// </summary>
		private WebUI webUI;

		/// <summary>
		/// When true, the Load helpers skip webUI.Show and the Close methods skip webUI.Hide.
		/// </summary>
		private bool hideUi;

		/// <summary>
		/// Returned to UniWebView by the inset handlers in portrait. Starts at the constructor
		/// default and is replaced only by a non-null Show argument.
		/// </summary>
		private UniWebViewEdgeInsets portraitInsets;

		private UniWebViewEdgeInsets landscapeInsets;

		/// <summary>
		/// Raised with each URL as it starts loading. Close methods set it to null, so callers must
		/// attach again for the next page.
		/// </summary>
		public Action<string> OnUrlChanged;

		/// <summary>
		/// Called with viewName when the view closes, then cleared so the notice fires only once.
		/// </summary>
		public Action<string> OnClosed;

		/// <summary>
		/// Completion handler wired by CreateWebViewWithNetCheck. The Load helpers have already
		/// called Show; this shows the view again on success and only logs on failure.
		/// </summary>
		private void OnLoadDone(UniWebView view, bool success, string error)
		{
			if (success)
			{
				view.Show();
			}
			else
			{
				Debug.Log("currentActivity" + error);
			}
		}

		private void OnLoadFinished(UniWebView view, bool success, string error)
		{
			if (success)
			{
				view.Show();
			}
			else
			{
				Debug.Log("Error: " + error);
			}
		}

		/// <summary>
		/// Returns the URL last recorded by a load-begin handler, or an empty string before any
		/// page has started loading. The other URL getters return the same field.
		/// </summary>
		public string GetCurrentUrl()
		{
			return currentUrl;
		}
		
		public string GetLoadedUrl()
		{
			return currentUrl;
		}

		/// <summary>
		/// Teardown for views built by CreateWebView, which also passes this method to webUI.Init;
		/// it removes the handlers that CreateWebView adds. It needs a live webView, or
		/// webView.Hide throws. Unity's Object.Destroy takes effect at the end of the frame, so
		/// webView can still be used below to detach handlers.
		/// </summary>
		public void CloseToLobby()
		{
			if (OnClosed != null)
			{
				OnClosed(viewName);
				// Clearing the delegate after calling it keeps the close notice to one call.
				OnClosed = null;
			}
			GameCore.CurrentScene = ConnectionState.Lobby;
			if (!hideUi)
			{
				webUI.Hide();
			}
			webView.Hide();
			OnUrlChanged = null;
			UnityEngine.Object.Destroy(webViewObject);
			webView.OnLoadComplete -= OnLoadCompleted;
			webView.OnWebViewShouldClose -= ShouldCloseToLobby;
			webView.OnReceivedMessage -= OnMessageReceived;
			webView.OnLoadBegin -= OnLoadBeginLobby;
			webView.InsetsForScreenOreitation -= GetInsetsForOrientation;
			webView = null;
		}

		/// <summary>
		/// Compares against the live view, so a close request from any other view gets false and
		/// changes nothing. For the live view it runs CloseToLobby and returns true.
		/// </summary>
		private bool ShouldCloseToLobby(UniWebView view)
		{
			if (view == webView)
			{
				CloseToLobby();
				webView = null;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Every ShowPage variant follows the same pattern. A null inset argument keeps the stored
		/// inset, so insets passed in an earlier call stay in use. hideUi is set on every call, but
		/// stays false while the close-button UI is already shown, so a close still hides it.
		/// </summary>
		public void ShowPage(string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
		{
			// webUI already exists on the first call because the constructor ran CreateWebView, so
			// reading its state before the Create call below does not hit null.
			hideUi = hide && !webUI.gameObject.activeSelf;
			if (portraitInsets != null)
			{
				this.portraitInsets = portraitInsets;
			}
			if (landscapeInsets != null)
			{
				this.landscapeInsets = landscapeInsets;
			}
			// Builds a view only when none is live; otherwise the current view and its handlers
			// are reused.
			CreateWebViewNoInternet();
			if (InternetChecker.IsInternet())
			{
				LoadUrlResume(url);
				return;
			}
			// Offline path: loads a fixed string in place of url, with the toolbar shown, and sets
			// the scene to Lobby.
			LoadUrlSuspend("Custom Method URL: ");
			GameCore.CurrentScene = ConnectionState.Lobby;
		}

		/// <summary>
		/// The Load helpers differ only in the toolbar flag. All of them set url before Load and
		/// call Show after it.
		/// </summary>
		private void LoadUrlActivate(string url)
		{
			webView.url = url;
			webView.Load();
			webView.HideToolBar(true);
			webView.Show();
			if (!hideUi)
			{
				webUI.Show();
			}
		}

		public string GetPageUrl()
		{
			return currentUrl;
		}

		/// <summary>
		/// Wired by every Create method; key codes are ignored.
		/// </summary>
		private void OnKeyCodeReceived(UniWebView view, int keyCode)
		{
		}

		/// <summary>
		/// Follows ShowPage, except that the toolbar is hidden when online and the scene is set to
		/// NoInternet when offline.
		/// </summary>
		public void ShowPageOrLobby(string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
		{
			hideUi = hide && !webUI.gameObject.activeSelf;
			if (portraitInsets != null)
			{
				this.portraitInsets = portraitInsets;
			}
			if (landscapeInsets != null)
			{
				this.landscapeInsets = landscapeInsets;
			}
			CreateWebViewNoInternet();
			if (InternetChecker.IsInternet())
			{
				LoadUrlActivate(url);
				return;
			}
			LoadUrlSuspend("key");
			GameCore.CurrentScene = ConnectionState.NoInternet;
		}
		
		/// <summary>
		/// Same teardown steps as CloseToLobby, but it detaches a different set of handlers and
		/// sets the scene to Lobby.
		/// </summary>
		public void CloseAndNotify()
		{
			if (OnClosed != null) {
				OnClosed(viewName);
				OnClosed = null;
			}
			
			GameCore.CurrentScene = ConnectionState.Lobby;
			
			if (!hideUi)
			{
				webUI.Hide();
			}
			webView.Hide();
			OnUrlChanged = null;
			UnityEngine.Object.Destroy(webViewObject);
			webView.OnLoadComplete -= OnPageLoaded;
			webView.OnWebViewShouldClose -= ShouldCloseToLobby;
			webView.OnReceivedMessage -= OnMessageNoop;
			webView.OnLoadBegin -= OnLoadBeginCheck;
			webView.InsetsForScreenOreitation -= GetInsetsKeepUi;
			webView = null;
		}

		public void ShowPageAfterNetCheck(string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
		{
			hideUi = hide && !webUI.gameObject.activeSelf;
			if (portraitInsets != null)
			{
				this.portraitInsets = portraitInsets;
			}
			if (landscapeInsets != null)
			{
				this.landscapeInsets = landscapeInsets;
			}
			CreateWebViewWithNetCheck();
			if (InternetChecker.IsInternet())
			{
				LoadUrlActivate(url);
				return;
			}
			// Offline: loads a fixed string with the toolbar hidden. The close button of a view
			// built here runs CloseNoInternet.
			LoadUrlAndShowButton("Custom verifyNetCheckData - result:");
			GameCore.CurrentScene = ConnectionState.NoInternet;
		}

		public string GetActiveUrl()
		{
			return currentUrl;
		}
		
		private void LoadUrlWithToolbar(string url)
		{
			webView.url = url;
			webView.Load();
			webView.HideToolBar(false);
			webView.Show();
			if (!hideUi)
			{
				webUI.Show();
			}
		}

		/// <summary>
		/// Load-begin handler wired by CreateWebViewNoInternet. It records and reports the URL
		/// before the blocklist check, so listeners still see a blocked URL.
		/// </summary>
		private void OnLoadBeginKeepUi(UniWebView view, string url)
		{
			currentUrl = url;
			if (OnUrlChanged != null)
			{
				OnUrlChanged(url);
			}
			MessageBus.Dispatch(MessageBus.ChangeUrlEvent, url);
			
			// With validation off, the URL is only recorded and reported.
			if (!IdsSetting.Instance.IsValidationURL)
			{
				return;
			}
			foreach (string value in IdsSetting.Instance.DisableURLs)
			{
				// A match is any DisableURLs entry that appears as a substring of url. The loop
				// stops after the first match because the close has already nulled webView, and a
				// second close would throw.
				if (url.Contains(value))
				{
					CloseToLobbyKeepUi();
					break;
				}
			}
		}

		/// <summary>
		/// Teardown for views built by CreateWebViewWithNetCheck, which passes it to webUI.Init. It
		/// sets the scene to NoInternet.
		/// </summary>
		public void CloseNoInternet()
		{
			if (OnClosed != null)
			{
				OnClosed(viewName);
				OnClosed = null;
			}
			GameCore.CurrentScene = ConnectionState.NoInternet;
			if (!hideUi)
			{
				webUI.Hide();
			}
			webView.Hide();
			OnUrlChanged = null;
			UnityEngine.Object.Destroy(webViewObject);
			webView.OnLoadComplete -= OnLoadDone;
			webView.OnWebViewShouldClose -= ShouldCloseKeepUi;
			webView.OnReceivedMessage -= OnMessageNoop;
			webView.OnLoadBegin -= OnLoadBeginNoInternet;
			webView.InsetsForScreenOreitation -= GetInsetsNetCheck;
			webView = null;
		}

		/// <summary>
		/// Returns false in both branches; it runs CloseToLobbyKeepUi only when the request comes
		/// from the live view.
		/// </summary>
		private bool ShouldCloseKeepUi(UniWebView view)
		{
			if (view == webView)
			{
				CloseToLobbyKeepUi();
				webView = null;
				return false;
			}
			return false;
		}

		/// <summary>
		/// Same shape as GetInsetsForOrientation, but it places the overlay with other fixed
		/// offsets and scale factors.
		/// </summary>
		private UniWebViewEdgeInsets GetInsetsNoInternet(UniWebView view, UniWebViewOrientation orientation)
		{
			if (orientation == UniWebViewOrientation.Portrait)
			{
				webUI.UpdateRect(new Rect(104f, 911f, Screen.width, (int)(Screen.height * 1809f)), TextAnchor.LowerCenter);
				return portraitInsets;
			}
			webUI.UpdateRect(new Rect(382f, 99f, (int)(Screen.width * 1199f), Screen.height), TextAnchor.UpperRight);
			return landscapeInsets;
		}

		public string GetUrlText()
		{
			return currentUrl;
		}

		private void LoadUrlResume(string url)
		{
			webView.url = url;
			webView.Load();
			webView.HideToolBar(false);
			webView.Show();
			if (!hideUi)
			{
				webUI.Show();
			}
		}

		private void OnMessageDropped(UniWebView view, UniWebViewMessage message)
		{
		}

		/// <summary>
		/// Same shape as GetInsetsForOrientation, with other fixed offsets, scale factors and
		/// anchors.
		/// </summary>
		private UniWebViewEdgeInsets GetInsetsKeepUi(UniWebView view, UniWebViewOrientation orientation)
		{
			if (orientation == UniWebViewOrientation.Portrait)
			{
				webUI.UpdateRect(new Rect(138f, 1513f, Screen.width, (int)(Screen.height * 1377f)), TextAnchor.LowerLeft);
				return portraitInsets;
			}
			webUI.UpdateRect(new Rect(888f, 127f, (int)(Screen.width * 440f), Screen.height), TextAnchor.MiddleCenter);
			return landscapeInsets;
		}

		/// <summary>
		/// Same as ShouldCloseToLobby, but it runs CloseAndNotify.
		/// </summary>
		private bool ShouldCloseAndNotify(UniWebView view)
		{
			if (view == webView)
			{
				CloseAndNotify();
				webView = null;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds with CreateWebView, hides the toolbar when online and loads a fixed string with
		/// the toolbar shown when offline.
		/// </summary>
		public void ShowPageWithNetCheck(string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
		{
			hideUi = hide && !webUI.gameObject.activeSelf;
			if (portraitInsets != null)
			{
				this.portraitInsets = portraitInsets;
			}
			if (landscapeInsets != null)
			{
				this.landscapeInsets = landscapeInsets;
			}
			CreateWebView();
			if (InternetChecker.IsInternet())
			{
				LoadUrlAndShowUi(url);
				return;
			}
			LoadUrlResume(").");
			GameCore.CurrentScene = ConnectionState.NoInternet;
		}

		/// <summary>
		/// Same teardown steps, ending in the Lobby scene. Called by CanCloseKeepUi,
		/// ShouldCloseKeepUi and two load-begin handlers when a URL is blocked.
		/// </summary>
		public void CloseToLobbyKeepUi()
		{
			if (OnClosed != null)
			{
				OnClosed(viewName);
				OnClosed = null;
			}
			GameCore.CurrentScene = ConnectionState.Lobby;
			if (!hideUi)
			{
				webUI.Hide();
			}
			webView.Hide();
			OnUrlChanged = null;
			UnityEngine.Object.Destroy(webViewObject);
			webView.OnLoadComplete -= OnLoadDone;
			webView.OnWebViewShouldClose -= ShouldCloseKeepUi;
			webView.OnReceivedMessage -= OnMessageIgnored;
			webView.OnLoadBegin -= OnLoadBeginCheck;
			webView.InsetsForScreenOreitation -= GetInsetsKeepUi;
			webView = null;
		}

		private void LoadUrlSuspend(string url)
		{
			webView.url = url;
			webView.Load();
			webView.HideToolBar(false);
			webView.Show();
			if (!hideUi)
			{
				webUI.Show();
			}
		}

		/// <summary>
		/// Inset handler wired by CreateWebViewNoInternet. In portrait on a 1080x1920 screen it
		/// places the overlay at (0, 0, 1080, 96), since 1920 * 0.05 = 96. That fills the default
		/// 96-pixel top inset from the constructor, and lines up only while those defaults are
		/// kept.
		/// </summary>
		private UniWebViewEdgeInsets GetInsetsCustom(UniWebView view, UniWebViewOrientation orientation)
		{
			if (orientation == UniWebViewOrientation.Portrait)
			{
				webUI.UpdateRect(new Rect(0f, 0f, Screen.width, (int)(Screen.height * 0.05f)), TextAnchor.MiddleCenter);
				return portraitInsets;
			}
			webUI.UpdateRect(new Rect(0f, 0f, (int)(Screen.width * 0.05f), Screen.height), TextAnchor.LowerLeft);
			return landscapeInsets;
		}

		private void OnMessageSkipped(UniWebView view, UniWebViewMessage message)
		{
		}

		/// <summary>
		/// Load-begin handler wired by CreateWebView. It works like OnLoadBeginKeepUi but closes
		/// through CloseToLobby.
		/// </summary>
		private void OnLoadBeginLobby(UniWebView view, string url)
		{
			currentUrl = url;
			if (OnUrlChanged != null)
			{
				OnUrlChanged(url);
			}
			MessageBus.Publish(MessageBus.ChangeUrlEvent, url);
			
			if (!IdsSetting.Instance.IsValidationURL)
			{
				return;
			}
			foreach (string value in IdsSetting.Instance.DisableURLs)
			{
				if (url.Contains(value))
				{
					CloseToLobby();
					break;
				}
			}
		}

		public string GetUrlString()
		{
			return currentUrl;
		}

		private void OnMessageIgnored(UniWebView view, UniWebViewMessage message)
		{
		}

		private void OnMessageNoop(UniWebView view, UniWebViewMessage message)
		{
		}

		/// <summary>
		/// Builds with CreateWebView. Online it loads url with the toolbar hidden; offline it loads
		/// a fixed string with the toolbar shown and sets the scene to NoInternet.
		/// </summary>
		public void ShowPageInView(string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
		{
			hideUi = hide && !webUI.gameObject.activeSelf;
			if (portraitInsets != null)
			{
				this.portraitInsets = portraitInsets;
			}
			if (landscapeInsets != null)
			{
				this.landscapeInsets = landscapeInsets;
			}
			CreateWebView();
			if (InternetChecker.IsInternet())
			{
				LoadUrlAndShowButton(url);
				return;
			}
			LoadUrlWithToolbar("..");
			GameCore.CurrentScene = ConnectionState.NoInternet;
		}

		/// <summary>
		/// Load-begin handler wired by CreateWebViewWithNetCheck. It closes through
		/// CloseNoInternet, so a blocked URL leaves the scene at NoInternet.
		/// </summary>
		private void OnLoadBeginNoInternet(UniWebView view, string url)
		{
			currentUrl = url;
			if (OnUrlChanged != null)
			{
				OnUrlChanged(url);
			}
			MessageBus.Circulate(MessageBus.ChangeUrlEvent, url);

			if (!IdsSetting.Instance.IsValidationURL)
			{
				return;
			}
			foreach (string value in IdsSetting.Instance.DisableURLs)
			{
				if (url.Contains(value))
				{
					CloseNoInternet();
					break;
				}
			}
		}

		/// <summary>
		/// Builds the view only when none is live. webUI.Init(CloseNoInternetKeepUi) makes the
		/// overlay's close button run that teardown, which detaches this set of handlers.
		/// </summary>
		private void CreateWebViewNoInternet()
		{
			if (webView == null)
			{
				webViewObject = UnityEngine.Object.Instantiate(ResourcesManager.GetWebViewPrefab());
				webView = webViewObject.GetComponent<UniWebView>();
				webView.OnLoadComplete += OnLoadCompleted;
				webUI = WebUI.CreateUI();
				webUI.Init(CloseNoInternetKeepUi);
				webView.OnWebViewShouldClose += CanCloseKeepUi;
				webView.OnReceivedMessage += OnMessageIgnored;
				webView.OnReceivedKeyCode += OnKeyCodeReceived;
				webView.OnLoadBegin += OnLoadBeginKeepUi;
				webView.InsetsForScreenOreitation += GetInsetsCustom;
			}
		}

		private void OnLoadCompleted(UniWebView view, bool success, string error)
		{
			if (success)
			{
				view.Show();
			}
			else
			{
				Debug.Log("Something wrong in webview loading: " + error);
			}
		}

		private void OnPageLoaded(UniWebView view, bool success, string error)
		{
			if (success)
			{
				view.Show();
			}
			else
			{
				Debug.Log("Lines Played: " + error);
			}
		}

		public string GetUrlValue()
		{
			return currentUrl;
		}

		/// <summary>
		/// Inset handler wired by CreateWebView. In landscape on a 1920x1080 screen, 1920 * 0.05 =
		/// 96 gives an overlay at (0, 0, 96, 1080), a left strip matching the default 96-pixel left
		/// inset.
		/// </summary>
		private UniWebViewEdgeInsets GetInsetsForOrientation(UniWebView view, UniWebViewOrientation orientation)
		{
			if (orientation == UniWebViewOrientation.Portrait)
			{
				webUI.UpdateRect(new Rect(0f, 0f, Screen.width, (int)(Screen.height * 0.05f)), TextAnchor.MiddleLeft);
				return portraitInsets;
			}
			webUI.UpdateRect(new Rect(0f, 0f, (int)(Screen.width * 0.05f), Screen.height), TextAnchor.MiddleCenter);
			return landscapeInsets;
		}

		/// <summary>
		/// Set by the load-begin handlers and never reset by a close, so the getters keep returning
		/// the last URL after the view is gone.
		/// </summary>
		private string currentUrl = string.Empty;

		/// <summary>
		/// Passed to OnClosed so listeners can tell which element closed.
		/// </summary>
		private string viewName = string.Empty;
		
		/// <summary>
		/// Default insets reserve 5% of the screen for the overlay. For example, a screen height of
		/// 1920 gives a top inset of 96 in portrait. CreateWebView runs at once, so webUI and a
		/// live view exist before the first Show call.
		/// </summary>
		public EventElement(string name)
		{
			viewName = name;
			portraitInsets = new UniWebViewEdgeInsets((int)(Screen.height * 0.05f), 0, 0, 0);
			landscapeInsets = new UniWebViewEdgeInsets(0, (int)(Screen.width * 0.05f), 0, 0);
			CreateWebView();
		}

		/// <summary>
		/// Loads url with the toolbar shown when online. Offline it loads a fixed string instead
		/// and sets the scene to Lobby.
		/// </summary>
		public void ShowPageForUrl(string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
		{
			hideUi = hide && !webUI.gameObject.activeSelf;
			if (portraitInsets != null)
			{
				this.portraitInsets = portraitInsets;
			}
			if (landscapeInsets != null)
			{
				this.landscapeInsets = landscapeInsets;
			}
			CreateWebView();
			if (InternetChecker.IsInternet())
			{
				LoadUrlSuspend(url);
				return;
			}
			LoadUrlSuspend("url");
			GameCore.CurrentScene = ConnectionState.Lobby;
		}

		private void LoadUrlAndShowUi(string url)
		{
			webView.url = url;
			webView.Load();
			webView.HideToolBar(true);
			webView.Show();
			if (!hideUi)
			{
				webUI.Show();
			}
		}

		private UniWebViewEdgeInsets GetInsetsNetCheck(UniWebView view, UniWebViewOrientation orientation)
		{
			if (orientation == UniWebViewOrientation.Portrait)
			{
				webUI.UpdateRect(new Rect(0f, 0f, Screen.width, (int)(Screen.height * 0.05f)), TextAnchor.UpperCenter);
				return portraitInsets;
			}
			webUI.UpdateRect(new Rect(0f, 0f, (int)(Screen.width * 0.05f), Screen.height), TextAnchor.MiddleRight);
			return landscapeInsets;
		}

		/// <summary>
		/// Offline it loads AppConfig.StopPageUrl with the toolbar hidden and sets the scene to
		/// NoInternet.
		/// </summary>
		public void ShowPageOrStopUi(string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
		{
			hideUi = hide && !webUI.gameObject.activeSelf;
			if (portraitInsets != null)
			{
				this.portraitInsets = portraitInsets;
			}
			if (landscapeInsets != null)
			{
				this.landscapeInsets = landscapeInsets;
			}
			CreateWebView();
			if (InternetChecker.IsInternet())
			{
				LoadUrlAndShowUi(url);
				return;
			}
			LoadUrlAndShowUi(AppConfig.StopPageUrl);
			GameCore.CurrentScene = ConnectionState.NoInternet;
		}

		/// <summary>
		/// Builds with CreateWebViewWithNetCheck. Offline it loads a fixed string with the toolbar
		/// hidden and sets the scene to Lobby.
		/// </summary>
		public void ShowReferrerPage(string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
		{
			hideUi = hide && !webUI.gameObject.activeSelf;
			if (portraitInsets != null)
			{
				this.portraitInsets = portraitInsets;
			}
			if (landscapeInsets != null)
			{
				this.landscapeInsets = landscapeInsets;
			}
			CreateWebViewWithNetCheck();
			if (InternetChecker.IsInternet())
			{
				LoadUrlResume(url);
				return;
			}
			LoadUrlAndShowUi("com.refermanager.InstallReferrerReceiver");
			GameCore.CurrentScene = ConnectionState.Lobby;
		}

		/// <summary>
		/// Builds the view only when none is live. It wires the NoInternet handler set and makes
		/// the close button run CloseNoInternet.
		/// </summary>
		private void CreateWebViewWithNetCheck()
		{
			if (webView == null)
			{
				webViewObject = UnityEngine.Object.Instantiate(ResourcesManager.GetWebViewPrefab());
				webView = webViewObject.GetComponent<UniWebView>();
				webView.OnLoadComplete += OnLoadDone;
				webUI = WebUI.CreateUI();
				webUI.Init(CloseNoInternet);
				webView.OnWebViewShouldClose += ShouldCloseKeepUi;
				webView.OnReceivedMessage += OnMessageNoop;
				webView.OnReceivedKeyCode += OnKeyCodeReceived;
				webView.OnLoadBegin += OnLoadBeginNoInternet;
				webView.InsetsForScreenOreitation += GetInsetsNetCheck;
			}
		}

		/// <summary>
		/// Builds the view only when none is live. The constructor calls this method, so its
		/// handler set is in use until the first close.
		/// </summary>
		private void CreateWebView()
		{
			if (webView == null)
			{
				webViewObject = UnityEngine.Object.Instantiate(ResourcesManager.GetWebViewPrefab());
				webView = webViewObject.GetComponent<UniWebView>();
				webView.OnLoadComplete += OnLoadCompleted;
				webUI = WebUI.CreateUI();
				webUI.Init(CloseToLobby);
				webView.OnWebViewShouldClose += ShouldCloseToLobby;
				webView.OnReceivedMessage += OnMessageReceived;
				webView.OnReceivedKeyCode += OnKeyCodeReceived;
				webView.OnLoadBegin += OnLoadBeginLobby;
				webView.InsetsForScreenOreitation += GetInsetsForOrientation;
			}
		}

		/// <summary>
		/// Load-begin handler that closes through CloseToLobbyKeepUi on the first blocked URL and
		/// then stops the loop.
		/// </summary>
		private void OnLoadBeginCheck(UniWebView view, string url)
		{
			currentUrl = url;
			if (OnUrlChanged != null)
			{
				OnUrlChanged(url);
			}
			MessageBus.Propagate(MessageBus.ChangeUrlEvent, url);
			if (!IdsSetting.Instance.IsValidationURL)
			{
				return;
			}
			foreach (string value in IdsSetting.Instance.DisableURLs)
			{
				if (url.Contains(value))
				{
					CloseToLobbyKeepUi();
					break;
				}
			}
		}

		/// <summary>
		/// The reverse of ShouldCloseToLobby. It returns false for the live view after tearing it
		/// down, and true for any other view.
		/// </summary>
		private bool CanCloseKeepUi(UniWebView view)
		{
			if (view == webView)
			{
				CloseToLobbyKeepUi();
				webView = null;
				return false;
			}
			return true;
		}

		private void OnMessageReceived(UniWebView view, UniWebViewMessage message)
		{
		}

		/// <summary>
		/// Teardown for views built by CreateWebViewNoInternet; it detaches the handlers that
		/// method wires and sets the scene to NoInternet.
		/// </summary>
		public void CloseNoInternetKeepUi()
		{
			if (OnClosed != null)
			{
				OnClosed(viewName);
				OnClosed = null;
			}
			GameCore.CurrentScene = ConnectionState.NoInternet;
			if (!hideUi)
			{
				webUI.Hide();
			}
			webView.Hide();
			OnUrlChanged = null;
			UnityEngine.Object.Destroy(webViewObject);
			webView.OnLoadComplete -= OnLoadCompleted;
			webView.OnWebViewShouldClose -= CanCloseKeepUi;
			webView.OnReceivedMessage -= OnMessageIgnored;
			webView.OnLoadBegin -= OnLoadBeginKeepUi;
			webView.InsetsForScreenOreitation -= GetInsetsCustom;
			webView = null;
		}

		private void LoadUrlAndShowButton(string url)
		{
			webView.url = url;
			webView.Load();
			webView.HideToolBar(true);
			webView.Show();
			if (!hideUi)
			{
				webUI.Show();
			}
		}

		/// <summary>
		/// Builds with CreateWebViewWithNetCheck. It hides the toolbar when online; offline it
		/// loads a fixed string with the toolbar shown and sets the scene to NoInternet.
		/// </summary>
		public void ShowPageOrCloseNet(string url, UniWebViewEdgeInsets landscapeInsets = null, UniWebViewEdgeInsets portraitInsets = null, bool hide = false)
		{
			hideUi = hide && !webUI.gameObject.activeSelf;
			if (portraitInsets != null)
			{
				this.portraitInsets = portraitInsets;
			}
			if (landscapeInsets != null)
			{
				this.landscapeInsets = landscapeInsets;
			}
			CreateWebViewWithNetCheck();
			if (InternetChecker.IsInternet())
			{
				LoadUrlActivate(url);
				return;
			}
			LoadUrlResume(")");
			GameCore.CurrentScene = ConnectionState.NoInternet;
		}
	}
}
