/*
 * Declares an Exception subclass whose three constructors only forward an optional message and
 * inner exception to the base class.
 */
using System;

namespace Com.SellaTo.Utils.AutoSerializer 
{
    public class AutoSerializerException : Exception
    {
        public AutoSerializerException():
            base()
        {
        }

        public AutoSerializerException(string msg):
            base(msg)
        {
        }

        public AutoSerializerException(string msg, Exception inner):
            base(msg, inner)
        {
        }
    }
}
