/*
 * Exception type for route operations, offering the usual parameterless, message and
 * message-plus-inner-exception constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Garlevik.Route
{
    [Serializable]
    public class OverwriteRouteException : Exception
    {
        #region Constructors
        public OverwriteRouteException() { }
        public OverwriteRouteException(string message) : base(message) { }
        public OverwriteRouteException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Rebuilds the exception from serialized data, which the Serializable attribute needs for
        /// binary serialization.
        /// </summary>
        protected OverwriteRouteException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
