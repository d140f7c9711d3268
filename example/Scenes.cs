using System.Linq;
using System.Reflection;
using Assets.InternetReachabilityVerifier;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes as Unity would load them from the scene files, which are not written:
/// objects, components and their [SerializeField] fields.
/// </summary>
public static class Scenes
{
    public const string DefaultCheckUrl = "http://127.0.0.1:8123/check";

    /// <summary>
    /// The lobby: GameCore with its GameController, the web view prefab, the reachability
    /// verifier with InternetChecker, and OneSignalController.
    /// </summary>
    public static GameCore BuildLobby(string checkUrl)
    {
        Sprite[] atlas = Resources.LoadAll<Sprite>(ResourcePaths.AtlasPath);
        GameObject webView = new GameObject(ResourcePaths.WebViewObjectName);
        webView.AddComponent<UniWebView>();
        Resources.RegisterPrefab(ResourcePaths.PrefabFolder + ResourcePaths.WebViewObjectName, webView);

        GameObject lobby = Node("Lobby", null);
        GameController controller = lobby.AddComponent<GameController>();
        Node("front", Node("background", lobby)).AddComponent<Image>();
        GameObject coins = Node("coins", lobby);
        CoinsView coinsView = coins.AddComponent<CoinsView>();
        Set(coinsView, "tf_coins", Node("coinsText", coins).AddComponent<Text>());
        Set(coinsView, "btn_buy", Node("Buy", coins).AddComponent<Button>());
        GameObject scroll = Node("scroll", lobby);
        scroll.AddComponent<ScrollRect>();
        controller.scrollPanel = Node("panel", scroll).GetComponent<RectTransform>();
        Set(controller, "backs", atlas.Where(s => s.name == "back_land" || s.name == "back_port").OrderBy(s => s.name).ToList());
        controller.PrefabGame = EngineHost.MakePrefab(BuildTile());

        GameObject internet = new GameObject("Internet");
        InternetReachabilityVerifier verifier = internet.AddComponent<InternetReachabilityVerifier>();
        verifier.captivePortalDetectionMethod = InternetReachabilityVerifier.CaptivePortalDetectionMethod.Custom;
        verifier.customMethodURL = checkUrl;
        internet.AddComponent<InternetChecker>();

        new GameObject("OneSignal").AddComponent<OneSignalController>();

        GameCore core = new GameObject("GameCore").AddComponent<GameCore>();
        Set(core, "gameController", controller);
        return core;
    }

    /// <summary>
    /// The tile prefab: GameView with its Button, icon Image, cost Text and locker.
    /// </summary>
    private static GameObject BuildTile()
    {
        GameObject tile = Node("Game", null);
        GameView view = tile.AddComponent<GameView>();
        Set(view, "_buttonGame", tile.AddComponent<Button>());
        Set(view, "_icoGame", tile.AddComponent<Image>());
        Set(view, "_costField", Node("cost", tile).AddComponent<Text>());
        Set(view, "_lockerInfo", Node("locker", tile));
        return tile;
    }

    /// <summary>
    /// The reachability screen: the verifier with IRVExample and SkeletonIRVExample.
    /// </summary>
    public static InternetReachabilityVerifier BuildIrv(string checkUrl)
    {
        GameObject go = new GameObject("IRV");
        go.AddComponent<SkeletonIRVExample>();
        InternetReachabilityVerifier verifier = go.GetComponent<InternetReachabilityVerifier>();
        verifier.customMethodURL = checkUrl;
        go.AddComponent<IRVExample>().internetReachabilityVerifier = verifier;
        return verifier;
    }

    /// <summary>
    /// The slot scene: PrefabUGIUSpin, the 5ReelSlot2D prefab and a Spin button.
    /// </summary>
    public static void BuildSlot()
    {
        GameObject machine = new GameObject("5ReelSlot2D");
        machine.AddComponent<Slot>();
        machine.AddComponent<SlotSimpleGUI>();
        Resources.RegisterPrefab("5ReelSlot2D", machine);
        Node("Spin", null).AddComponent<Button>();
        new GameObject("GUIMgr").AddComponent<GUIMgr>();
        new GameObject("SlotScene").AddComponent<PrefabUGIUSpin>();
    }

    /// <summary>
    /// The cube scene: UniWebViewCube with a UniWebDemo.
    /// </summary>
    public static UniWebViewCube BuildCube()
    {
        UniWebDemo demo = new GameObject("UniWebDemo").AddComponent<UniWebDemo>();
        UniWebViewCube cube = new GameObject("Cube").AddComponent<UniWebViewCube>();
        cube.webViewDemo = demo;
        return cube;
    }

    private static GameObject Node(string name, GameObject parent)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        return go;
    }

    /// <summary>
    /// Sets a [SerializeField] field, as Unity's serializer does.
    /// </summary>
    private static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
    }
}
