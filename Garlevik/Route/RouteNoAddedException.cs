/*
 * Signals a failed route add: AddRouteToSystem throws it, with no message, whenever the route
 * command returns a nonzero status code.
 */
using System;
using System.Runtime.Serialization;

namespace Garlevik.Route
{
    [Serializable]
    public class RouteNoAddedException : Exception
    {
        #region Constructors
        public RouteNoAddedException() { }
        public RouteNoAddedException(string message) : base(message) { }
        public RouteNoAddedException(string message, Exception inner) : base(message, inner) { }

        protected RouteNoAddedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
    }
}
