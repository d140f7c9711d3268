/*
 * Shorthand base for comparers whose two compared values share type T.
 */
using System;
namespace UnityTest
{
    [Serializable]
    public abstract class ComparerBaseGeneric<T> : ComparerBaseGeneric<T, T>
    {
    }
}
