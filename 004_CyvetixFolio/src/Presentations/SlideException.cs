/*
 * Exception type that carries only a message, for slide-related failures.
 */
using System;

namespace Cyvetix.Folio.Presentations
{
    class SlideException : Exception
    {
        public SlideException (string message)
            : base(message)
        {
        }
    }
}
