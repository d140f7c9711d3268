// Stand-in for the Unity engine (UnityEngine): objects, the scene, game objects and components.
// It is not Unity; it does the part of Unity's work that the game's scripts rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // Unity's null: a destroyed object equals null and is false.
        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null || x.destroyed;
            bool yNull = (object)y == null || y.destroyed;
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other) || (other == null && destroyed);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // Gives the short type name, as "Player (GameObject)"; Unity's gives the full one, as
            // "Player (UnityEngine.GameObject)".
            return name + " (" + GetType().Name + ")";
        }

        public static void Destroy(Object obj)
        {
            // Outside a frame the object goes at once, OnDestroy included; inside one it goes when
            // the frame ends. Unity always waits until after the current update loop.
            if (obj)
            {
                Scene.QueueDestroy(obj);
            }
        }

        /// <summary>
        /// Empty: EngineHost.Reset destroys this object with the rest of the scene, whereas Unity
        /// keeps it across a scene load.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static Object Instantiate(Object original)
        {
            return Scene.Clone(original);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Scene.Clone(original);
        }

        public static Object FindObjectOfType(Type type)
        {
            return FindObjectsOfType(type).FirstOrDefault();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return (T[])FindObjectsOfType(typeof(T));
        }

        /// <summary>
        /// Returns an array of the asked type, so it can be cast to that type's array.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = Scene.Live()
                .Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components)
                .Where(c => type.IsInstanceOfType(c) && !c.destroyed)
                .Cast<Object>().ToList();
            if (type.IsAssignableFrom(typeof(GameObject)))
            {
                found.AddRange(Scene.Live().Where(go => go.activeInHierarchy));
            }
            Array array = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++)
            {
                array.SetValue(found[i], i);
            }
            return (Object[])array;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool active = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            Type transformType = types.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform);
            Component transform = (Component)Activator.CreateInstance(transformType, true);
            transform.owner = this;
            components.Add(transform);
            Scene.Add(this);
            foreach (Type type in types.Where(t => t != typeof(RectTransform) && t != typeof(Transform)))
            {
                AddComponent(type);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only sets the flag. No OnEnable or OnDisable runs, as they would in Unity.
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds a RequireComponent type first, and runs Awake at once.
        /// </summary>
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform))
            {
                return transform is RectTransform ? transform : ReplaceTransform();
            }
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(require.type) == null)
                {
                    AddComponent(require.type);
                }
            }
            Component component = (Component)Activator.CreateInstance(type, true);
            component.owner = this;
            components.Add(component);
            // Awake runs at once even when the game object is inactive; Unity holds it until the
            // object first becomes active.
            Scene.Awake(component);
            return component;
        }

        private RectTransform ReplaceTransform()
        {
            Transform old = transform;
            RectTransform rect = new RectTransform();
            rect.owner = this;
            rect.localScale = old.localScale;
            foreach (Transform child in old.children.ToList())
            {
                child.parent = rect;
            }
            Transform parent = old.parent;
            old.parent = null;
            rect.parent = parent;
            components[0] = rect;
            return rect;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy)
            {
                return default(T);
            }
            T own = GetComponent<T>();
            if (own != null)
            {
                return own;
            }
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting it calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The routine runs to its first yield at once even on an inactive game object, where
            // Unity refuses with an error. Here it then ends at its next step.
            return Scene.StartCoroutine(this, routine);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if ((object)parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if ((object)value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        /// <summary>
        /// Finds a descendant by a "a/b" path of names.
        /// </summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.gameObject.name == part && !c.destroyed);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public Transform FindChild(string path)
        {
            return Find(path);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject instance = (ScriptableObject)Activator.CreateInstance(type, true);
            instance.name = type.Name;
            return instance;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingFor;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    /// <summary>
    /// The scene: every live game object, the frame loop and the coroutines.
    /// </summary>
    internal static class Scene
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        internal static bool inFrame;

        internal static void Add(GameObject go)
        {
            objects.Add(go);
        }

        internal static IEnumerable<GameObject> Live()
        {
            return objects.Where(go => !go.destroyed && !go.isAsset).ToList();
        }

        internal static void Clear()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            objects.Clear();
            coroutines.Clear();
            destroyQueue.Clear();
        }

        internal static void Awake(Component component)
        {
            Call(component, "Awake");
        }

        /// <summary>
        /// Calls a script's message method if it has one; an exception is logged, as in Unity.
        /// </summary>
        internal static object Call(Component component, string message, params object[] args)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null);
            if (method == null)
            {
                return null;
            }
            try
            {
                return method.Invoke(component, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour behaviour in Behaviours(true))
            {
                Call(behaviour, message, args);
            }
        }

        private static List<MonoBehaviour> Behaviours(bool includeDisabled = false)
        {
            return Live().Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.OfType<MonoBehaviour>())
                .Where(b => !b.destroyed && (includeDisabled || b.enabled)).ToList();
        }

        internal static void QueueDestroy(Object obj)
        {
            destroyQueue.Add(obj);
            if (!inFrame)
            {
                FlushDestroyed();
            }
        }

        internal static void RunFrame()
        {
            inFrame = true;
            try
            {
                foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started))
                {
                    behaviour.started = true;
                    object result = Call(behaviour, "Start");
                    if (result is IEnumerator routine && !behaviour.destroyed)
                    {
                        StartCoroutine(behaviour, routine);
                    }
                }
                // Only Update runs; there is no FixedUpdate or LateUpdate step as in Unity's
                // player loop.
                CallStarted("Update");
                StepCoroutines(w => w == null || (w is WWW www && www.isDone) || (w is Coroutine c && c.done));
                GUI.BeginFrame();
                // OnGUI runs once a frame here; Unity calls it at least twice a frame, for the
                // layout and repaint events, and again for each input event.
                CallStarted("OnGUI");
                GUI.EndFrame();
                StepCoroutines(w => w is WaitForEndOfFrame);
            }
            finally
            {
                inFrame = false;
                FlushDestroyed();
            }
        }

        /// <summary>
        /// Calls a frame message on every started script still enabled when its turn comes.
        /// </summary>
        private static void CallStarted(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started))
            {
                if (!behaviour.destroyed && behaviour.enabled)
                {
                    Call(behaviour, message);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        private static void StepCoroutines(Func<object, bool> ready)
        {
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutine.done)
                {
                    continue;
                }
                if (!coroutine.owner || !coroutine.owner.gameObject.activeInHierarchy)
                {
                    coroutine.done = true;
                    continue;
                }
                if (ready(coroutine.waitingFor))
                {
                    Advance(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        private static void Advance(Coroutine coroutine)
        {
            while (coroutine.stack.Count > 0)
            {
                IEnumerator top = coroutine.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    coroutine.done = true;
                    return;
                }
                if (!moved)
                {
                    coroutine.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    coroutine.stack.Push(nested);
                    continue;
                }
                coroutine.waitingFor = top.Current;
                return;
            }
            coroutine.done = true;
        }

        private static void FlushDestroyed()
        {
            while (destroyQueue.Count > 0)
            {
                Object obj = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                if (obj.destroyed)
                {
                    continue;
                }
                if (obj is GameObject go)
                {
                    DestroyTree(go);
                }
                else if (obj is Component component)
                {
                    DestroyComponent(component);
                }
                else
                {
                    obj.destroyed = true;
                }
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList())
            {
                DestroyTree(child.gameObject);
            }
            foreach (Component component in go.components.ToList())
            {
                DestroyComponent(component);
            }
            go.transform.parent = null;
            go.destroyed = true;
            objects.Remove(go);
        }

        private static void DestroyComponent(Component component)
        {
            if (component is MonoBehaviour)
            {
                // OnDestroy is called whether or not the game object was ever active; Unity calls
                // it only for objects that have been active.
                Call(component, "OnDestroy");
            }
            component.destroyed = true;
            if (!(component is Transform))
            {
                component.gameObject.components.Remove(component);
            }
        }

        /// <summary>
        /// Instantiate: clones a game object with its children and components; fields that point
        /// inside the original point inside the clone.
        /// </summary>
        internal static Object Clone(Object original)
        {
            // Anything that is not a component is cast to a game object, so a ScriptableObject
            // fails here, where Unity's Instantiate copies it.
            GameObject source = original is Component c ? c.gameObject : (GameObject)original;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CloneTree(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map.ToList())
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            foreach (Component component in map.Values.OfType<Component>().ToList())
            {
                if (!(component is Transform))
                {
                    // Awake runs for the clone's scripts even when the clone is inactive, unlike
                    // Unity.
                    Awake(component);
                }
            }
            copy.name = source.name + "(Clone)";
            return original is Component ? map[original] : copy;
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = (GameObject)Activator.CreateInstance(typeof(GameObject), true);
            copy.name = source.name;
            copy.SetActive(source.activeSelf);
            copy.components.Clear();
            map[source] = copy;
            foreach (Component component in source.components)
            {
                Component clone = (Component)Activator.CreateInstance(component.GetType(), true);
                clone.owner = copy;
                copy.components.Add(clone);
                map[component] = clone;
            }
            copy.transform.parent = parent;
            foreach (Transform child in source.transform.children)
            {
                CloneTree(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        /// <summary>
        /// The engine's own links, which the clone already has.
        /// </summary>
        private static readonly FieldInfo[] EngineOwned =
        {
            typeof(Component).GetField(nameof(Component.owner), BindingFlags.Instance | BindingFlags.NonPublic),
            typeof(Transform).GetField(nameof(Transform.children), BindingFlags.Instance | BindingFlags.NonPublic),
            typeof(Transform).GetField("parentTransform", BindingFlags.Instance | BindingFlags.NonPublic),
            typeof(MonoBehaviour).GetField(nameof(MonoBehaviour.started), BindingFlags.Instance | BindingFlags.NonPublic)
        };

        private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!EngineOwned.Contains(field))
                    {
                        // Arrays and other non-engine objects stay shared with the original; Unity
                        // gives the clone its own copies of serialized arrays.
                        field.SetValue(to, CopyValue(field.GetValue(from), map));
                    }
                }
            }
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object obj)
            {
                return map.TryGetValue(obj, out Object inside) ? inside : obj;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map));
                }
                return copy;
            }
            if (value is Events.UnityEventBase)
            {
                // A UnityEvent comes back empty, without its listeners; Unity's Instantiate copies
                // the persistent listeners.
                return Activator.CreateInstance(value.GetType());
            }
            return value;
        }
    }
}
