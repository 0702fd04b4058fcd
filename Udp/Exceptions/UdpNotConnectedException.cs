/*
 * Exception type for a UDP socket that is not connected; it adds nothing beyond the base
 * Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Udp.Exceptions
{
	[Serializable]
	public class UdpNotConnectedException : Exception
	{
		public UdpNotConnectedException()
		{
		}

		public UdpNotConnectedException(string message) : base(message)
		{
		}

		public UdpNotConnectedException(string message, Exception inner) : base(message, inner)
		{
		}

		/// <summary>
		/// Rebuilds the exception from serialized data when it is deserialized.
		/// </summary>
		protected UdpNotConnectedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
