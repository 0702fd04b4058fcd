using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Udp.Exceptions;

namespace Garlevik.Udp
{
	[Obsolete]
	public class UdpSocket
	{
		public delegate void ReceiveDataDelegate(byte[] data, IPEndPoint ipEndPoint);

		public event ReceiveDataDelegate OnResponseReceived;

		public bool IsConnected
		{
			// Socket.Connected only turns true once a default remote host is set, so a socket that
			// is bound but not connected reads false.
			get { return _udpClient != null && _udpClient.Client.Connected; }
		}

		public Socket Client
		{
			get { return _udpClient != null ? _udpClient.Client : null; }
		}

		private UdpClient _udpClient;

		private IPEndPoint _srcEndPoint;

		private AsyncCallback _asyncCallBack;

		private IAsyncResult _asyncResult;

		/// <summary>
		/// Bind IP and Port and listen incoming data
		/// </summary>
		/// <param name="ip">IP address</param>
		/// <param name="localPort">Port number</param>
		/// <param name="callback">Callback function will invoke when got test uut's response from gateway</param>
		public void Connect(string ip, int localPort, ReceiveDataDelegate callback)
		{
			try
			{
				if (callback == null)
				{
					throw new UdpInvalidParameterException();
				}

				OnResponseReceived = callback;
				_srcEndPoint = new IPEndPoint(IPAddress.Parse(ip), localPort);

				// A client from an earlier Connect is closed first, so it holds no port or receive.
				Disconnect();

				// Binding throws a SocketException if the address is not local or the port is
				// taken.
				_udpClient = new UdpClient(_srcEndPoint);

				// The delegate is created once and reused when Connect is called again.
				if (_asyncCallBack == null)
				{
					_asyncCallBack = ReceiveDataCallback;
				}

				// Each receive carries its client, so the callback can tell a replaced one.
				_asyncResult = _udpClient.BeginReceive(_asyncCallBack, _udpClient);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public bool SendData(byte[] data)
		{
			return SendData(data, null);
		}

		public bool SendData(byte[] data, IPEndPoint ipEndPoint)
		{
			try
			{
				int sentLength = 0;

				if (data != null)
				{
					// Without an endpoint, the socket sends to its default remote host (set
					// through Client.Connect, as IsConnected reads it) and throws if none was set.
					if (ipEndPoint == null)
					{
						sentLength = _udpClient.Client.Send(data);
					}
					else
					{
						sentLength = _udpClient.Send(data, data.Length, ipEndPoint);
					}


					// A short send is raised as an exception, so false is returned only for null
					// data.
					if (sentLength != data.Length)
					{
						throw new UdpSocketSendDataException();
					}

					return true;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return false;
		}

		public void Disconnect()
		{
			Disconnect(false);
		}

		public void Disconnect(bool force)
		{
			try
			{
				if ((_udpClient != null && _udpClient.Client != null) ||
				    ((_udpClient != null) & force))
				{
					// Closing makes any pending receive complete, and its callback's EndReceive
					// then fails.
					_udpClient.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
		}


		public void Listen()
		{
			try
			{
				// Connect keeps one receive running until the client is closed, so none is added
				// beside it: two receives on one client would share its buffer and source endpoint.
				if (_asyncResult == null)
				{
					_asyncResult = _udpClient.BeginReceive(ReceiveDataCallback, _udpClient);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		private void ReceiveDataCallback(IAsyncResult ar)
		{
			try
			{
				Thread.Sleep(10);

				// A receive of a client that a later Connect replaced ends with that client.
				if (ar.AsyncState == _udpClient && _udpClient.Client != null)
				{
					try
					{
						// EndReceive overwrites _srcEndPoint with the sender's address, replacing the
						// local bind address.
						var result = _udpClient.EndReceive(ar, ref _srcEndPoint);

						if (OnResponseReceived != null)
						{
							OnResponseReceived(result, _srcEndPoint);
						}
					}
					finally
					{
						// Start the next receive only after the handler returns, so packets are
						// delivered one at a time; also after a failed receive or handler.
						_udpClient.BeginReceive(ReceiveDataCallback, _udpClient);
					}
				}
			}
			catch (Exception)
			{
				// A failed receive or handler is dropped and receiving goes on; the next receive
				// fails to start only once the client is closed.
			}
		}
	}
}
