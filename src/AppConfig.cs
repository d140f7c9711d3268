/*
 * Holds app-wide static settings: page URLs, a status string, timing values, two layout arrays and
 * one shared Config reference. Every Config getter returns the same private field, and every
 * ApplyConfig method overwrites it, so the last Apply call wins and all getters then see that
 * object. Before any Apply call the getters return null. Every key getter and GameConfigId read
 * GameConfig from IdsSetting.Instance, so they always agree.
 */
using System;
using UnityEngine;

public class AppConfig {

    /// <summary>
    /// The {0} placeholder is filled by string.Format with one argument.
    /// </summary>
    public const string BaseUrlTemplate = "https://portal.example/{0}";
    public const string StopPageUrl  = "file:///android_asset/stopWebUI.html";
    public const string LockedPageUrl  = "file:///android_asset/lockedWebUI.html";
    
    /// <summary>
    /// Public and writable, so any code may replace it; it starts as an empty string rather than
    /// null.
    /// </summary>
    public static string StatusText = string.Empty;
    public static int ReferenceTimestamp     = 1475140061;
    
    /// <summary>
    /// 24 * 60 * 60 = 86400, for turning second counts into days, e.g. 172800 / 86400 = 2.
    /// </summary>
    public static int SecondsPerDay = 86400;
    /// <summary>
    /// The only storage behind every Config getter and property; it stays null until an Apply
    /// method runs.
    /// </summary>
    private static        Config currentConfig = null;
    
    public static Config GetActiveConfig() {
        return currentConfig;
    }

    public static Config CurrentConfig {
        get { return currentConfig; }
    }
    
    public static string GetIdsGameKey() {
        return IdsSetting.Instance.GameConfig;
    }
    
    /// <summary>
    /// Subtracting the 1970-01-01 DateTime gives elapsed ticks since that date, measured against
    /// UtcNow. The int cast drops the fraction, so 12.9 seconds becomes 12.
    /// </summary>
    public static int UnixTimeSeconds() {
        var timestamp = DateTime.UtcNow - new DateTime( 1970, 1, 1 );
        return (int) timestamp.TotalSeconds;
    }

    /// <summary>
    /// Mixes boxed ints and a Vector2, so readers must cast each slot by position: int for the
    /// first five, Vector2 for the sixth. A wrong cast throws InvalidCastException. SecondaryLayout
    /// has the same shape.
    /// </summary>
    public static object[] PrimaryLayout = new object[] {
        3,
        130,
        235,
        230,
        -230,
        new Vector2(170, 200)
    };

    public static object[] SecondaryLayout  = new object[] {
        2,
        120,
        270,
        340,
        -170,
        new Vector2(250, 250)
    };
    
    public static string GetIdsPrimaryKey() {
        return IdsSetting.Instance.GameConfig;
    }
    
    public static string GameConfigId {
        get { return IdsSetting.Instance.GameConfig; }
    }
    
    public static string GetIdsSecondaryKey() {
        return IdsSetting.Instance.GameConfig;
    }
    
    public static string GetIdsTertiaryKey() {
        return IdsSetting.Instance.GameConfig;
    }
    
    public static string GetIdsQuaternaryKey() {
        return IdsSetting.Instance.GameConfig;
    }
    
    public static string GetIdsZoneKey() {
        return IdsSetting.Instance.GameConfig;
    }
    
    public static Config GetStoredConfig() {
        return currentConfig;
    }
    
    public static Config GetSelectedConfig() {
        return currentConfig;
    }
    
    public static Config GetLoadedConfig() {
        return currentConfig;
    }
    
    public static Config GetCachedConfig() {
        return currentConfig;
    }
    
    public static Config GetWorkingConfig() {
        return currentConfig;
    }
    
    public static Config GetPendingConfig() {
        return currentConfig;
    }
    
    public static Config GetDefaultConfig() {
        return currentConfig;
    }

    /// <summary>
    /// Each Apply method only assigns the field, with no checks; passing null makes every getter
    /// return null.
    /// </summary>
    public static void ApplyConfigAndLogUnityTests( Config config )
    {
        currentConfig = config;
    }

    public static void ApplyConfigAndCheckNUnit( Config config )
    {
        currentConfig = config;
    }

    public static void ApplyConfigAndShowStatus( Config config )
    {
        currentConfig = config;
    }

    public static void ApplyConfigAndSetFieldVersion( Config config )
    {
        currentConfig = config;
    }

    public static void ApplyConfigAndOpenCasino( Config config )
    {
        currentConfig = config;
    }

    public static void ApplyConfigAndLogSubId( Config config )
    {
        currentConfig = config;
    }

    public static void ApplyConfigAndLaunchSlot( Config config )
    {
        currentConfig = config;
    }
}
