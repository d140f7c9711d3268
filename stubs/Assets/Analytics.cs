// Stand-ins for the analytics plug-ins (Flurry, AppMetrica). They are not those services and send
// nothing: each event is kept and logged.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Analytics
{
    public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return instance;
            }
        }
    }

    public class Flurry : MonoSingleton<Flurry>
    {
        public readonly List<KeyValuePair<string, Dictionary<string, string>>> Events = new List<KeyValuePair<string, Dictionary<string, string>>>();

        public string SessionKey { get; private set; }

        /// <summary>
        /// The iOS key is ignored, and the Android key is kept on every platform, unlike the
        /// plug-in, which uses the key matching the platform.
        /// </summary>
        public void StartSession(string androidApiKey, string iosApiKey)
        {
            SessionKey = androidApiKey;
            Debug.Log("[Flurry stand-in] session " + androidApiKey);
        }

        public void LogEvent(string eventName, Dictionary<string, string> parameters)
        {
            Events.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, parameters));
            Debug.Log("[Flurry stand-in] " + eventName + " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
        }
    }
}

public class AppMetrica
{
    private static AppMetrica instance = new AppMetrica();

    public static AppMetrica Instance
    {
        get { return instance; }
    }

    public readonly List<KeyValuePair<string, Hashtable>> Events = new List<KeyValuePair<string, Hashtable>>();

    public void ReportEvent(string message, Hashtable parameters)
    {
        Events.Add(new KeyValuePair<string, Hashtable>(message, parameters));
        Debug.Log("[AppMetrica stand-in] " + message + " " + string.Join(", ", parameters.Keys.Cast<object>().Select(k => k + "=" + parameters[k])));
    }
}
