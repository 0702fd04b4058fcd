/*
 * Signals a short send: SendData throws it when the socket reports fewer bytes sent than the array
 * holds.
 */
using System;
using System.Runtime.Serialization;

namespace Udp.Exceptions
{
	[Serializable]
	public class UdpSocketSendDataException : Exception
	{
		public UdpSocketSendDataException()
		{
		}

		public UdpSocketSendDataException(string message) : base(message)
		{
		}

		public UdpSocketSendDataException(string message, Exception inner) : base(message, inner)
		{
		}

		/// <summary>
		/// Rebuilds the exception from serialized data.
		/// </summary>
		protected UdpSocketSendDataException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
