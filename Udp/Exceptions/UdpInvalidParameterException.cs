/*
 * Signals a bad argument to UdpSocket: Connect throws it when given a null receive callback.
 */
using System;
using System.Runtime.Serialization;

namespace Udp.Exceptions
{
	[Serializable]
	public class UdpInvalidParameterException : Exception
	{
		public UdpInvalidParameterException()
		{
		}

		public UdpInvalidParameterException(string message) : base(message)
		{
		}

		public UdpInvalidParameterException(string message, Exception inner) : base(message, inner)
		{
		}

		/// <summary>
		/// Rebuilds the exception from serialized data when it is deserialized.
		/// </summary>
		protected UdpInvalidParameterException(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}
	}
}
