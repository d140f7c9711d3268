/*
 * Runs assertion checks on demand: each overload gathers AssertionComponent instances from the
 * scene, one component or one GameObject, and hands them to the array overload. That overload
 * counts each check, compares, and on failure marks the component and calls the action's Fail.
 */
using System;
using UnityEngine;
namespace UnityTest
{
    public static class AssertionRunner
    {
        public static void CheckAll()
        {
            AssertionComponent[] assertions = UnityEngine.Object.FindObjectsOfType(typeof(AssertionComponent)) as AssertionComponent[];
            CheckAll(assertions);
        }
        public static void CheckAll(AssertionComponent assertion)
        {
            CheckAll(new AssertionComponent[] { assertion });
        }
        public static void CheckAll(GameObject gameObject)
        {
            CheckAll(gameObject.GetComponents<AssertionComponent>());
        }
        public static void CheckAll(AssertionComponent[] assertions)
        {
            // Outside debug builds no counters change and nothing is compared.
            if (!Debug.isDebugBuild)
            {
                return;
            }

            foreach (var assertion in assertions)
            {
                assertion.checksPerformed++;
                var success = assertion.Action.Compare();
                if (!success)
                {
                    assertion.hasFailed = true;
                    assertion.Action.Fail(assertion);
                }
            }
        }
    }
}
