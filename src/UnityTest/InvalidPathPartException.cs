/*
 * Exception whose message appends the offending path part to fixed text.
 */
using System;
namespace UnityTest
{
    public class InvalidPathPartException : Exception
    {
        public InvalidPathPartException(string part) : base("Invalid path part " + part)
        {
        }
    }
}
