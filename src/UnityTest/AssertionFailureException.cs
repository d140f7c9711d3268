using System;
using UnityEngine;
namespace UnityTest
{
    public class AssertionFailureException : Exception
    {
        AssertionComponent assertion;
        /// <summary>
        /// Message gives only the creation location; the failure text goes to the base constructor.
        /// </summary>
        public override string Message
        {
            get
            {
                return "Created in " + assertion.GetCreationLocation();
            }
        }
        public AssertionFailureException(AssertionComponent a) : base(a.Action.GetFailureMessage())
        {
            assertion = a;
        }
    }
}
