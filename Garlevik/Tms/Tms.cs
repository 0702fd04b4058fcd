/*
 * Sends and receives TMS PDUs over one UDP socket. Connect opens the socket and registers
 * ProcessMessage as its receive callback, which parses each datagram into a Message, stamps its
 * source endpoint and raises OnMessageReceived; Listen starts the socket receiving. The send
 * methods build a Message, serialize it and send it to the target address at the destination port
 * given to Connect. All but the service-availability send draw a sequence number from
 * NextSeqNumber, and each returns the message's sequence number so callers can match the
 * acknowledgment. Every send, Listen and Disconnect need a prior Connect.
 */
namespace Garlevik.Tms {
    using Garlevik.Udp;
    using System;
    using System.Net;
    using System.Text;
    
    
    /// <summary>
    /// Represents the business logic to send and receive TMS messages.
    /// </summary>
    public class Tms : ITms {
        
        /// <summary>
        /// The max sequence number => 127
        /// </summary>
        private const int MAX_SEQ_NUM = 127;
        
        /// <summary>
        /// Created by Connect and set to null by Disconnect.
        /// </summary>
        private Garlevik.Udp.UdpSocket _udp;
        
        /// <summary>
        /// The last sequence number handed out. NextSeqNumber advances it through 0..127, the seven
        /// bits Message can carry.
        /// </summary>
        private byte _seqNum;
        
        public event MessageReceivedDelegate OnMessageReceived;
        
        /// <summary>
        /// Stays -1 until Connect stores the real port.
        /// </summary>
        private int _tmsDestinationPort = -1;
        
        private byte _caiNetworkID = 12;
        
        /// <summary>
        /// DEFAULT 225
        /// </summary>
        private byte _caiGroupNetworkID = 225;
        
        /// <summary>
        /// Formatted into the address strings of Connect Plus individual messages and of
        /// acknowledgments.
        /// </summary>
        private object APPLICATION_ID = "65534";
        
        /// <summary>
        /// Initializes an instance of the Tms class.
        /// </summary>
        public Tms() {
            // Random.Next(127) starts the counter in 0..126, so the first number sent lies in
            // 1..127.
            this._seqNum = ((byte)(new System.Random().Next(MAX_SEQ_NUM)));
        }
        
        /// <summary>
        /// Initializes an instance of the Tms class with the given CAI network IDs.
        /// </summary>
        /// <param name="caiNetworkID"></param>
        /// <param name="caiGroupNetworkID"></param>
        public Tms(byte caiNetworkID, byte caiGroupNetworkID) : 
                this() {
            this._caiNetworkID = caiNetworkID;
            this._caiGroupNetworkID = caiGroupNetworkID;
        }
        
        /// <summary>
        /// ONLY FOR OTHER CORES INCLUDING CONNECT +
        /// </summary>
        /// <param name="radioID"></param>
        /// <param name="text"></param>
        /// <param name="requestAck"></param>
        /// <returns></returns>
        public byte Send(int radioID, string text, bool requestAck) {
            // Resolves the radio to an IP address with the CAI network ID given to the
            // constructor, then sends a plain text message.
            return this.Send(Pritatro.Util.GetIPAddress(this._caiNetworkID, radioID), text, requestAck);
        }
        
        /// <summary>
        /// ONLY FOR CONNECT PLUS CORE
        /// DO NOT USE
        /// </summary>
        /// <param name="address"></param>
        /// <param name="radioID"></param>
        /// <returns></returns>
        public byte SendServiceAvailabilityMessage(System.Net.IPAddress address, int radioID) {
            Message _message = new Message(PduTypeEnum.ServiceAvailability, false);
            System.Text.UnicodeEncoding enc = new System.Text.UnicodeEncoding(false, false);
            // The address is the UTF-16LE text of the radio ID followed by ".1"; radio 42 gives
            // "42.1".
            _message.Address = enc.GetBytes(string.Format("{0}.1", radioID));
            // Sets the second header directly to Full (3). With no third header, the returned
            // SequenceNumber reads back as 3, and no number is drawn from the counter.
            _message.SecondHeader = ((byte)(Capability.Full));
            byte[] data = _message.ToByteArray();
            this._udp.SendData(data, new IPEndPoint(address, this._tmsDestinationPort));
            return _message.SequenceNumber;
        }
        
        /// <summary>
        /// ONLY FOR CONNECT PLUS CORE
        /// DO NOT USE
        /// </summary>
        /// <param name="address"></param>
        /// <param name="radioID"></param>
        /// <param name="subject"></param>
        /// <param name="text"></param>
        /// <param name="requestAck"></param>
        /// <returns></returns>
        public byte SendConnectPlusIndividualMessage(System.Net.IPAddress address, int radioID, string subject, string text, bool requestAck) {
            Message _message = new Message(PduTypeEnum.Message, false);
            // Subject and text are joined by the CRLF separator, which MessageSubject and
            // MessageText split again on receipt.
            string messageText = (subject + (_message.SubjectSeparator + text));
            // Setting the encoding forces both extension headers, so the third header is sent even
            // when the sequence number is below 32.
            _message.Encoding = EncodingEnum.UnicodeLE;
            System.Text.UnicodeEncoding enc = new System.Text.UnicodeEncoding(false, false);
            _message.SequenceNumber = this.NextSeqNumber();
            _message.MessageText = messageText;
            _message.Address = enc.GetBytes(string.Format("{0}.4@tserv<mailto:{1}.1>", this.APPLICATION_ID, radioID));
            _message.RequestAck = requestAck;
            byte[] data = _message.ToByteArray();
            this._udp.SendData(data, new System.Net.IPEndPoint(address, this._tmsDestinationPort));
            return _message.SequenceNumber;
        }
        
        /// <summary>
        /// ONLY FOR CONNECT PLUS CORE
        /// DO NOT USE
        /// </summary>
        /// <param name="address"></param>
        /// <param name="groupID"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public byte SendConnectPlusGroupMessage(System.Net.IPAddress address, int groupID, string text) {
            Message _message = new Message(PduTypeEnum.Message, false);
            // Always sent with an acknowledgment requested and without a subject.
            _message.Encoding = EncodingEnum.UnicodeLE;
            System.Text.UnicodeEncoding enc = new System.Text.UnicodeEncoding(false, false);
            _message.SequenceNumber = this.NextSeqNumber();
            _message.Payload = enc.GetBytes(text);
            _message.Address = enc.GetBytes(string.Format("1.2@tserv<mailto:{0}.2>", groupID));
            _message.RequestAck = true;
            byte[] data = _message.ToByteArray();
            this._udp.SendData(data, new System.Net.IPEndPoint(address, this._tmsDestinationPort));
            return _message.SequenceNumber;
        }
        
        /// <summary>
        /// ONLY FOR OTHER CORES INCLUDING CONNECT +
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="caiGroupNetworkID"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public byte Send(int groupID, byte caiGroupNetworkID, string text) {
            // Uses the group network ID passed in, not the one given to the constructor, and never
            // requests an acknowledgment.
            return this.Send(Pritatro.Util.GetIPAddress(caiGroupNetworkID, groupID), text, false);
        }
        
        /// <param name="address"></param>
        /// <param name="text"></param>
        /// <param name="requestAck"></param>
        /// <returns></returns>
        public byte Send(System.Net.IPAddress address, string text, bool requestAck) {
            Message _message = new Message(PduTypeEnum.Message, false);
            System.Text.UnicodeEncoding enc = new System.Text.UnicodeEncoding(false, false);
            // No encoding is set here. For sequence numbers below 32 the third header stays zero
            // and is not sent; from 32 on, the SequenceNumber setter adds the UnicodeLE encoding.
            _message.SequenceNumber = this.NextSeqNumber();
            _message.Payload = enc.GetBytes(text);
            _message.RequestAck = requestAck;
            byte[] data = _message.ToByteArray();
            this._udp.SendData(data, new System.Net.IPEndPoint(address, this._tmsDestinationPort));
            return _message.SequenceNumber;
        }
        
        /// <param name="localIPAddress"></param>
        /// <param name="tmsLocalPort"></param>
        /// <param name="tmsDestinationPort"></param>
        public void Connect(string localIPAddress, int tmsLocalPort, int tmsDestinationPort) {
            // Stored before the socket opens; every later send targets this port on the remote
            // address.
            this._tmsDestinationPort = tmsDestinationPort;
            this._udp = new Garlevik.Udp.UdpSocket();
            this._udp.Connect(localIPAddress, tmsLocalPort, new Garlevik.Udp.UdpSocket.ReceiveDataDelegate(this.ProcessMessage));
        }
        
        public void Disconnect() {
            // Throws when no socket exists; TmsController.Disconnect catches that.
            this._udp.Disconnect();
            this._udp = null;
        }
        
        /// <param name="message"></param>
        public void SendAck(Message message) {
            Message _message = new Message(PduTypeEnum.Acknowledgment, true);
            // Echoes the received sequence number so the sender can match the acknowledgment to
            // its pending entry.
            _message.SequenceNumber = message.SequenceNumber;
            System.Text.UnicodeEncoding enc = new System.Text.UnicodeEncoding(false, false);
            // The sender ID is the part of the incoming address before the first dot, so "1234.1"
            // gives "1234". An empty address leaves the acknowledgment without one.
            if ((message.Address.Length > 0)) {
                string fromAdd = System.Text.Encoding.Unicode.GetString(message.Address);
                int dotPos = fromAdd.IndexOf(".");
                string fromID = ((dotPos >= 0) ? fromAdd.Substring(0, dotPos) : fromAdd);
                _message.Address = enc.GetBytes(string.Format("{0}.4@tserv<mailto:{1}.1>", this.APPLICATION_ID, fromID));
            }
            byte[] data = _message.ToByteArray();
            // Replies to the sender's IP at the configured destination port, not the port the
            // message came from.
            this._udp.SendData(data, new System.Net.IPEndPoint(message.FromIPAddress, this._tmsDestinationPort));
        }
        
        public void Listen() {
            this._udp.Listen();
        }
        
        private byte NextSeqNumber() {
            // Counts up to 127, then wraps to 0, so numbers repeat every 128 sends.
            if ((this._seqNum < MAX_SEQ_NUM)) {
                this._seqNum = ((byte)((this._seqNum + 1)));
            }
            else {
                this._seqNum = 0;
            }
            return this._seqNum;
        }
        
        private void ProcessMessage(byte[] data, System.Net.IPEndPoint ipEndPoint) {
            Message message = Message.ReadFromByteArray(data);
            // The source address is stamped so the controller can reply to it in SendAck. With no
            // subscriber, the parsed message is dropped.
            message.FromIPAddress = ipEndPoint.Address;
            message.FromPort = ipEndPoint.Port;
            if ((this.OnMessageReceived != null)) {
                this.OnMessageReceived(message);
            }
        }
    }
}
