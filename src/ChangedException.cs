/*
 * Declares an application-level exception type that only passes an optional message and inner
 * exception to its base.
 */
using System;

namespace PlanCreator
{
    public class ChangedException : ApplicationException
    {
        public ChangedException() { }
        public ChangedException(string text) : base(text) { }
        

        public ChangedException(string text, Exception inner) : base(text, inner) { }

    }
}
