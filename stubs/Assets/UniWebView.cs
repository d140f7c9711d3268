// Stand-in for the UniWebView plug-in, a web view drawn over the game. It is not UniWebView and
// renders nothing: Load reports the page's load begin and completion on the next frame, Show asks
// the insets for the screen's orientation, and the host can make the open view load another URL or
// ask it to close.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum UniWebViewOrientation
{
    Portrait,
    LandScape
}

public class UniWebViewEdgeInsets
{
    public int top;
    public int left;
    public int bottom;
    public int right;

    public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
    {
        top = aTop;
        left = aLeft;
        bottom = aBottom;
        right = aRight;
    }

    public override string ToString()
    {
        return "[top:" + top + ", left:" + left + ", bottom:" + bottom + ", right:" + right + "]";
    }
}

public class UniWebView : MonoBehaviour
{
    public delegate void LoadBeginDelegate(UniWebView webView, string loadingUrl);
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate void ReceivedKeyCodeDelegate(UniWebView webView, int keyCode);
    public delegate UniWebViewEdgeInsets InsetsForScreenOrientationDelegate(UniWebView webView, UniWebViewOrientation orientation);

    public event LoadBeginDelegate OnLoadBegin;
    public event LoadCompleteDelegate OnLoadComplete;
    public event WebViewShouldCloseDelegate OnWebViewShouldClose;
    public event ReceivedMessageDelegate OnReceivedMessage;
    public event ReceivedKeyCodeDelegate OnReceivedKeyCode;
    public event InsetsForScreenOrientationDelegate InsetsForScreenOreitation;

    private static readonly List<UniWebView> shown = new List<UniWebView>();
    private string pendingLoad;

    public string url;

    public bool IsShown { get; private set; }
    public UniWebViewEdgeInsets Insets { get; private set; }

    /// <summary>
    /// The views on screen, the last shown last (the host's view of the screen).
    /// </summary>
    public static IList<UniWebView> Shown
    {
        get
        {
            shown.RemoveAll(v => v == null || !v.IsShown);
            return shown.ToList();
        }
    }

    public void Load()
    {
        pendingLoad = url;
    }

    /// <summary>
    /// The page navigates to another URL (the host stands for the user in the page).
    /// </summary>
    public void Load(string newUrl)
    {
        url = newUrl;
        Load();
    }

    public void Show()
    {
        UniWebViewOrientation orientation = Screen.width > Screen.height ? UniWebViewOrientation.LandScape : UniWebViewOrientation.Portrait;
        if (InsetsForScreenOreitation != null)
        {
            Insets = InsetsForScreenOreitation(this, orientation);
        }
        IsShown = true;
        shown.Remove(this);
        shown.Add(this);
    }

    public void Hide()
    {
        IsShown = false;
    }

    public void HideToolBar(bool animate)
    {
    }

    /// <summary>
    /// The page asks to close, as the back button in the view does; the view goes when the
    /// handler agrees.
    /// </summary>
    public void RequestClose()
    {
        if (OnWebViewShouldClose == null || OnWebViewShouldClose(this))
        {
            Hide();
            Destroy(gameObject);
        }
    }

    private void Update()
    {
        if (pendingLoad == null)
        {
            return;
        }
        string loading = pendingLoad;
        pendingLoad = null;
        if (OnLoadBegin != null)
        {
            OnLoadBegin(this, loading);
        }
        if (this && OnLoadComplete != null)
        {
            OnLoadComplete(this, true, null);
        }
    }
}

/// <summary>
/// Stand-in for the web view plug-in's demo script: it shows an alert text in the open web view.
/// </summary>
public class UniWebDemo : MonoBehaviour
{
    public string LastAlert { get; private set; }

    public void ShowAlertInWebview(float time, bool first)
    {
        LastAlert = "You hit the target in " + time.ToString("0.00") + " seconds" + (first ? " (first hit)" : string.Empty);
        Debug.Log("[UniWebDemo stand-in] alert: " + LastAlert);
    }
}
