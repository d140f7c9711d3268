using System;
using UnityEngine;
namespace UnityTest
{
    public class AssertionFailureException : Exception
    {
        AssertionComponent assertion;
        /// <summary>
        /// StackTrace gives the creation location; Message keeps the failure text given to the base
        /// constructor.
        /// </summary>
        public override string StackTrace
        {
            get
            {
                return "Created in " + assertion.GetCreationLocation();
            }
        }
        public AssertionFailureException(AssertionComponent assertion) : base(assertion.Action.GetFailureMessage())
        {
            this.assertion = assertion;
        }
    }
}
