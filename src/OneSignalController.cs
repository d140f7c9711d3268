/*
 * Registers the app with OneSignal for push notifications when the component wakes, then keeps the
 * component alive across scene loads. All state lives in static fields. The player id arrives
 * later through a callback. When a received notification's extra data holds a "url" key, that
 * value is copied into AppConfig.StatusText. Static methods let other code read the id and send
 * tags.
 */
using System.Collections.Generic;
using UnityEngine;

public class OneSignalController : MonoBehaviour
{
    public static string PlayerId
    {
        get { return _playerId; }
    }

    private static void HandleNotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        notificationText = "Notification opened with text: " + message;
        if (additionalData != null && additionalData.ContainsKey("url"))
        {
            AppConfig.StatusText = additionalData["url"].ToString();
        }
    }

    private static void HandleIdsAvailable(string playerId, string pushToken)
    {
        Debug.LogError("[OneSignalController] _playerId is " + playerId);
        _playerId = playerId;
    }

    public static void SendTag(string key, string value)
    {
        OneSignal.SendTag(key, value);
    }

    public static void Registration()
    {
        OneSignal.Init(IdsSetting.Instance.OneSignalKey, IdsSetting.Instance.OneSignalProject, HandleNotificationReceived, false);
        OneSignal.GetIdsAvailable(HandleIdsAvailable);

        OneSignal.RegisterForPushNotifications();
        OneSignal.EnableInAppAlertNotification(true);
        isRegistered = true;
    }

    private void Awake()
    {
        notificationText = null;
        Registration();
        DontDestroyOnLoad(this);
    }

    private static string notificationText;
    /// <summary>
    /// This stays empty, not null, until HandleIdsAvailable runs.
    /// </summary>
    private static string _playerId = string.Empty;
    private static bool isRegistered = false;
}
