/*
 * Loads the icon atlas sprites once, in the static constructor on first use of the class, finds
 * icons by name, and loads the web view prefab on first request, then keeps it in a static field.
 */
using UnityEngine;

public class ResourcesManager
{

    //******* ICONS *******
	static Sprite[] iconsAtlas;

    //******* WebView *******
    static GameObject webViewPrefab;

    static ResourcesManager()
    {
        //load atlas
        iconsAtlas = Resources.LoadAll<Sprite>(ResourcePaths.AtlasPath);
    }

    //---------------- icons management
    public static Sprite GetIcon(string name)
    {
        if (iconsAtlas == null)
        {
            Debug.LogError("[ResourcesManager] Icon Atlas not found");
            return null;
        }

        // Linear search: the first sprite whose name matches wins, and a miss logs the requested
        // name and returns null.
        foreach (var ico in iconsAtlas)
        {
            if (ico.name == name)
            {
                return ico;
            }
        }
        Debug.LogError("[ResourcesManager] Ico not found "+name);
        return null;
    }

    //---------------- Web View object

    public static GameObject GetWebViewPrefab()
    {
        // If the load finds nothing the field stays null, so each later call tries the load again.
        if (webViewPrefab == null)
        {
            webViewPrefab = Resources.Load<GameObject>(ResourcePaths.PrefabFolder + ResourcePaths.WebViewObjectName);
        }
        return webViewPrefab;
    }
}
