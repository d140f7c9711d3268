// Stand-in for the OneSignal push plug-in. It is not OneSignal and no push service is reached: it
// hands out a player id, keeps the tags it is sent, and lets the host deliver a notification to the
// registered handler.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class OneSignal
{
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

    public delegate void IdsAvailable(string playerId, string pushToken);

    private static NotificationReceived notificationHandler;
    private static string playerId;

    public static readonly Dictionary<string, string> Tags = new Dictionary<string, string>();

    public static void Init(string appId, string googleProjectNumber, NotificationReceived handler, bool autoRegister)
    {
        notificationHandler = handler;
        playerId = Guid.NewGuid().ToString();
        Tags.Clear();
    }

    public static void GetIdsAvailable(IdsAvailable handler)
    {
        handler(playerId, null);
    }

    public static void RegisterForPushNotifications()
    {
    }

    public static void EnableInAppAlertNotification(bool enable)
    {
    }

    public static void SendTag(string key, string value)
    {
        Tags[key] = value;
        Debug.Log("[OneSignal stand-in] tag " + key + " = " + value);
    }

    /// <summary>
    /// Delivers a notification to the registered handler (the host stands for the push service).
    /// </summary>
    public static void DeliverNotification(string message, Dictionary<string, object> additionalData)
    {
        if (notificationHandler != null)
        {
            notificationHandler(message, additionalData, true);
        }
    }
}
