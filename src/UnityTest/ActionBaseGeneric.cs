/*
 * Adapts the untyped action contract to a single value type: the object overload casts and
 * forwards to the typed Evaluate, and the target type reported is TValue.
 */
using System;
namespace UnityTest
{
    public abstract class ActionBaseGeneric<TValue> : ActionBase
    {
        protected abstract bool Evaluate(TValue value);
        protected override bool Evaluate(object arg)
        {
            // An argument that cannot be cast to TValue makes this throw.
            return Evaluate((TValue)arg);
        }
        public override Type[] GetTargetTypes()
        {
            return new Type[] { typeof(TValue) };
        }
        public override Type GetTargetType()
        {
            return typeof(TValue);
        }
        /// <summary>
        /// Every subclass uses the cache.
        /// </summary>
        protected override bool UseCache
        {
            get
            {
                return true;
            }
        }
    }
}
