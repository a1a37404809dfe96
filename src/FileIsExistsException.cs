/*
 * Declares a second application-level exception type whose constructors pass an optional message
 * and inner exception straight to the base class.
 */
using System;

namespace PlanCreator
{
    public class FileIsExistsException : ApplicationException
    {
        public FileIsExistsException() { }
        public FileIsExistsException(string text) : base(text) { }
        

        public FileIsExistsException(string text, Exception inner) : base(text, inner) { }

    }
}
