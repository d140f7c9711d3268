using System.Collections.Generic;
using UnityEngine;

public class OneSignalController : MonoBehaviour
{
    public static string LastResult
    {
        get { return appState; }
    }

    private static void HandleNotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        notificationText = "Notification opened with text: " + message;
        if (additionalData != null && additionalData.ContainsKey("url"))
        {
            AppConfig.StatusText = additionalData["url"].ToString();
        }
    }

    private static void HandleIdsAvailable(string playerId, string payload)
    {
        Debug.LogError("[OneSignalController] _playerId is " + playerId);
        appState = playerId;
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
    private static string appState = string.Empty;
    private static bool isRegistered = false;
}
