/*
 * Keeps a Flurry application id in a settings asset that is loaded once from Resources, with the
 * constant "app" as its default. Reads, writes and resets all go through the lazily created static
 * instance.
 */
using System;
using UnityEngine;

public class FlurrySetting : ScriptableObject {
    private const string APSettingsAssetName = "FlurrySetting";
    private const string cbSettingsPath = "Resources";
    private const string cbSettingsAssetExtension = ".asset";
    private const string appId = "app";

    private static void MarkSettingsDirty() {
    }
    private static FlurrySetting instance;
    /// <summary>
    /// Loads the asset on first use and caches it; if no such asset exists, an unsaved in-memory
    /// instance is used instead.
    /// </summary>
    private static FlurrySetting Instance {
        get {
            if (instance == null) {
                instance = Resources.Load(APSettingsAssetName) as FlurrySetting;
                if (instance == null) {
                    instance = ScriptableObject.CreateInstance<FlurrySetting>();
                }
            }
            return instance;
        }
    }
    [SerializeField]
    public string AppId = "app";
    /// <summary>
    /// Writes to the shared Instance rather than to this object, and skips unchanged values.
    /// </summary>
    public void SetDefaultAppId(string a) {
        if (!Instance.AppId.Equals(a)) {
            Instance.AppId = a;
            MarkSettingsDirty();
        }
    }
    public static string GetDefaultAppId() {
        if (Instance.AppId.Equals(appId)) {
            return appId;
        }
        return Instance.AppId;
    }
    public static void ResetDefaultAppId() {
        if (!Instance.AppId.Equals(appId)) {
            Instance.SetDefaultAppId(appId);
        }
    }
}
