/*
 * An exception type with the standard constructor set, marked [Serializable] so it can cross
 * serialization boundaries.
 */
using System;
using System.Runtime.Serialization;

namespace DranoRen.ErrorManager
{ 
    [Serializable]
    public class WCFException:Exception
    {
        public WCFException()
        {
        }
        public WCFException(string message)
            : base(message)
        {
        }
        public WCFException(string message, Exception innerException)
            : base(message,innerException)
        {
        }
        /// <summary>
        /// Lets the runtime rebuild the exception from SerializationInfo during deserialization.
        /// </summary>
        public WCFException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
