// Stand-in for the Unity engine's bridge to the device's Java side (AndroidJavaObject,
// AndroidJavaClass). There is no device: each construction and call is logged with its arguments
// and answered by the handler the host registered for that Java class, else by the type's default.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal static readonly Dictionary<string, Func<string, object[], object>> handlers = new Dictionary<string, Func<string, object[], object>>();

        /// <summary>
        /// Answers the calls made on a Java class (not part of Unity's API: the host stands for the
        /// device).
        /// </summary>
        public static void RegisterHandler(string className, Func<string, object[], object> handler)
        {
            handlers[className] = handler;
        }

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Log("new " + className, args);
        }

        public string className { get; private set; }

        public void Call(string methodName, params object[] args)
        {
            Answer(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return (T)Answer<T>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)Answer<T>(methodName, args);
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)Answer<T>(fieldName, new object[0]);
        }

        private object Answer<T>(string member, object[] args)
        {
            object answer = Answer(member, args);
            return answer is T ? answer : default(T);
        }

        private object Answer(string member, object[] args)
        {
            Log(className + "." + member, args);
            Func<string, object[], object> handler;
            return handlers.TryGetValue(className, out handler) ? handler(member, args ?? new object[0]) : null;
        }

        private static void Log(string call, object[] args)
        {
            Debug.Log("[Android] " + call + "(" + string.Join(", ", (args ?? new object[0]).Select(a => a == null ? "null" : a.ToString())) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
