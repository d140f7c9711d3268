// Stand-in for the Unity Test Tools' assertion component and its action bases. It is not that
// asset: an action reads a member path of a game object and evaluates it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityTest
{
    public class AssertionComponent : MonoBehaviour
    {
        public int checksPerformed = 0;
        public bool hasFailed = false;
        public ActionBase Action;

        public string GetCreationLocation()
        {
            string path = gameObject.name;
            for (Transform parent = transform.parent; parent != null; parent = parent.parent)
            {
                path = parent.name + "/" + path;
            }
            return path;
        }
    }

    public abstract class ActionBase : ScriptableObject
    {
        public GameObject go;
        public string thisPropertyPath = string.Empty;
        protected object lastValue;

        protected abstract bool Evaluate(object objValue);

        public virtual Type[] GetTargetTypes()
        {
            return new[] { typeof(object) };
        }

        public virtual Type GetTargetType()
        {
            return typeof(object);
        }

        protected virtual bool UseCache
        {
            get { return false; }
        }

        public bool Compare()
        {
            lastValue = GetValue(go, thisPropertyPath);
            return Evaluate(lastValue);
        }

        public virtual string GetFailureMessage()
        {
            return GetType().Name + " assertion failed.\n" + go.name + "." + thisPropertyPath + " is " + lastValue;
        }

        public void Fail(AssertionComponent assertion)
        {
            throw new AssertionFailureException(assertion);
        }

        /// <summary>
        /// Walks a dotted path of members from a game object; a part that is no member there names
        /// one of its components.
        /// </summary>
        protected static object GetValue(GameObject target, string path)
        {
            object current = target;
            foreach (string part in path.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                MemberInfo member = current.GetType().GetMember(part, BindingFlags.Instance | BindingFlags.Public).FirstOrDefault();
                if (member is PropertyInfo property)
                {
                    current = property.GetValue(current);
                }
                else if (member is FieldInfo field)
                {
                    current = field.GetValue(current);
                }
                else if (current is GameObject owner && owner.GetComponents<Component>().Any(c => c.GetType().Name == part))
                {
                    current = owner.GetComponents<Component>().First(c => c.GetType().Name == part);
                }
                else
                {
                    throw new InvalidPathPartException(part);
                }
            }
            return current;
        }
    }

    public abstract class ComparerBase : ActionBase
    {
        public enum CompareToType
        {
            CompareToObject,
            CompareToConstantValue,
            CompareToNull
        }

        public CompareToType compareToType = CompareToType.CompareToObject;
        public GameObject other;
        public string otherPropertyPath = string.Empty;
        protected object lastOther;

        public abstract object ConstValue { get; set; }

        protected abstract bool Compare(object a, object b);

        protected override bool Evaluate(object value)
        {
            switch (compareToType)
            {
                case CompareToType.CompareToConstantValue:
                    lastOther = ConstValue;
                    break;
                case CompareToType.CompareToNull:
                    lastOther = null;
                    break;
                default:
                    lastOther = GetValue(other, otherPropertyPath);
                    break;
            }
            return Compare(value, lastOther);
        }

        public override string GetFailureMessage()
        {
            return base.GetFailureMessage() + ", compared with " + (lastOther ?? "null");
        }
    }

    public abstract class ComparerBaseGeneric<T1, T2> : ComparerBase
    {
        public T2 constantValueGeneric = default(T2);

        public override object ConstValue
        {
            get { return constantValueGeneric; }
            set { constantValueGeneric = (T2)value; }
        }

        protected abstract bool Compare(T1 a, T2 b);

        protected override bool Compare(object a, object b)
        {
            return Compare((T1)a, (T2)b);
        }

        public override Type[] GetTargetTypes()
        {
            return new[] { typeof(T1) };
        }

        public override Type GetTargetType()
        {
            return typeof(T1);
        }
    }
}
