/*
 * Gives vector comparers a tolerance check for float components, with percent used as an absolute
 * threshold.
 */
using System;
namespace UnityTest
{
    public abstract class VectorComparerBase<T> : ComparerBaseGeneric<T>
    {
        protected bool IsNearlyEqual(float actual, float expected, double percent)
        {
            if (Math.Abs(actual) < percent && Math.Abs(expected) < percent)
            {
                return true;
            }

            // For example, 1.0 and 1.05 with percent 0.1 differ by 0.05, so they count as equal.
            if (Math.Abs(actual - expected) < percent)
            {
                return true;
            }

            return false;
        }
    }
}
