/*
 * Holds service identifiers and switches read from a settings asset that is loaded once from
 * Resources through the public static Instance. The raw values are private serialized fields set
 * in the asset. Each string property returns its field with leading and trailing whitespace
 * trimmed, so ids pasted with stray spaces still come back clean. The boolean flags and the URL
 * list are returned as stored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class IdsSetting : ScriptableObject {
    private const string APSettingsAssetName = "IdsSetting";
    private const string cbSettingsPath = "Resources";
    private const string cbSettingsAssetExtension = ".asset";

    public bool IsValidationURL {
        get {
            return isValidationURL;
        }
    }
    private static IdsSetting instance;
    /// <summary>
    /// Resources.Load runs only while the cached field is null. If no asset of that name exists, a
    /// new instance is created and cached, with every string empty and both flags false.
    /// </summary>
    public static IdsSetting Instance {
        get {
            if (instance == null) {
                instance = Resources.Load(APSettingsAssetName) as IdsSetting;
                if (instance == null) {
                    instance = ScriptableObject.CreateInstance<IdsSetting>();
                }
            }
            return instance;
        }
    }
    [SerializeField]
    private bool isValidationURL;
    public string KeyConfig {
        get {
            return _keyConfig.Trim();
        }
    }
    [SerializeField]
    private string _FlurryId = string.Empty;
    [SerializeField]
    private string _OneSignalKey = string.Empty;
    [SerializeField]
    private string _OneSignalProject = string.Empty;
    [SerializeField]
    private string _YandexMetrics = string.Empty;
    [SerializeField]
    private string _GameConfig = string.Empty;
    [SerializeField]
    private string _keyConfig = string.Empty;
    [SerializeField]
    private List<string> disableURLs = new List<string>();
    [SerializeField]
    private bool isIcoCreate;
    [SerializeField]
    private string _iconName = string.Empty;
    public string Flurry {
        get {
            return _FlurryId.Trim();
        }
    }
    public string YandexMetrics {
        get {
            return _YandexMetrics.Trim();
        }
    }
    public bool IsIcoCreate {
        get {
            return isIcoCreate;
        }
    }
    public string OneSignalProject {
        get {
            return _OneSignalProject.Trim();
        }
    }
    public string GameConfig {
        get {
            return _GameConfig.Trim();
        }
    }
    public string IconName {
        get {
            return _iconName.Trim();
        }
    }
    public string OneSignalKey {
        get {
            return _OneSignalKey.Trim();
        }
    }
    /// <summary>
    /// Returns the serialized list itself, so changes made by callers alter the settings object.
    /// </summary>
    public List<string> DisableURLs {
        get {
            return disableURLs;
        }
    }
}
