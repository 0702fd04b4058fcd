/*
 * Builds data transfer messages and sends them through Xcmp.Send to the given XNL address, where 0
 * means the radio.
 */
using Garlevik.Xcmp.Messages;

namespace Garlevik.Xcmp
{
    /// <summary>
    /// Data requests and data broadcasts.
    /// </summary>
    public class XcmpDataTransfer
    {
        private readonly Xcmp _xcmp;

        internal XcmpDataTransfer(Xcmp xcmp)
        {
            _xcmp = xcmp;
        }

        public void SendXcmpDataRequest(DataTransferFunction function, DataProtocol protocol, byte sessionID, ushort destination, byte[] data, object state = null)
        {
            XcmpDataRequest request = new XcmpDataRequest();
            request.Function = function;
            request.Protocol = protocol;
            request.SessionID = sessionID;
            // A null data array becomes empty, so DataLength goes out as 0.
            request.Data = data ?? new byte[0];
            _xcmp.Send(request, destination, state);
        }

        /// <summary>
        /// Sends the message type followed by the payload bytes.
        /// </summary>
        public void SendXcmpDataBroadcast(DataSessionState sessionState, byte sessionID, GobFlashMessageType type, ushort destination, byte[] payload)
        {
            XcmpDataBroadcast broadcast = new XcmpDataBroadcast();
            broadcast.State = sessionState;
            broadcast.DataPayload.SessionID = sessionID;
            // The type byte comes first: a 3-byte payload gives 4 bytes, the type followed by the
            // three, and a null payload gives only the type byte.
            byte[] data = new byte[1 + (payload == null ? 0 : payload.Length)];
            data[0] = (byte)type;
            if (payload != null)
            {
                payload.CopyTo(data, 1);
            }
            broadcast.DataPayload.Payload = data;
            // No state is passed, so a broadcast adds nothing to the link's States.
            _xcmp.Send(broadcast, destination, null);
        }
    }
}
