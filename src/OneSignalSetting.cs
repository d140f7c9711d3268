/*
 * Keeps a OneSignal app id and key in a settings asset that is loaded once from Resources,
 * defaulting to the constants "app" and "key". The setters compare before writing and then call
 * MarkSettingsDirty. ApplyDefaultIds puts both values back to those constants, and the getters
 * read from the cached instance.
 */
using System;
using UnityEngine;


public class OneSignalSetting : ScriptableObject {
    private const string APSettingsAssetName = "OneSignalSetting";
    private const string cbSettingsPath = "Resources";
    private const string cbSettingsAssetExtension = ".asset";
    private const string appId = "app";
    private const string appKey = "key";

    /// <summary>
    /// Changes the shared Instance, not the object it is called on.
    /// </summary>
    public void SetAppIdValue(string a) {
        if (!Instance.AppId.Equals(a)) {
            Instance.AppId = a;
            MarkSettingsDirty();
        }
    }
    public static void ApplyDefaultIds() {
        if (!Instance.AppId.Equals(appId)) {
            Instance.SetAppIdValue(appId);
        }
        if (!Instance.KeyId.Equals(appKey)) {
            Instance.SetKeyIdValue(appKey);
        }
    }
    private static OneSignalSetting instance;
    /// <summary>
    /// Falls back to an in-memory instance, not saved as an asset, when no OneSignalSetting asset
    /// is found under Resources.
    /// </summary>
    private static OneSignalSetting Instance {
        get {
            if (instance == null) {
                instance = Resources.Load(APSettingsAssetName) as OneSignalSetting;
                if (instance == null) {
                    instance = ScriptableObject.CreateInstance<OneSignalSetting>();
                }
            }
            return instance;
        }
    }
    public void SetKeyIdValue(string a) {
        if (!Instance.KeyId.Equals(a)) {
            Instance.KeyId = a;
            MarkSettingsDirty();
        }
    }
    private static void MarkSettingsDirty() {
    }
    [SerializeField]
    public string AppId = "app";
    [SerializeField]
    public string KeyId = "key";
    /// <summary>
    /// Equals throws here if AppId has been set to null.
    /// </summary>
    public static string GetAppIdOrDefault() {
        if (Instance.AppId.Equals(appId)) {
            return appId;
        }
        return Instance.AppId;
    }
    public static string GetKeyIdOrAppKey() {
        if (Instance.KeyId.Equals(appKey)) {
            return appKey;
        }
        return Instance.KeyId;
    }
}
