/*
 * Models one TMS PDU and converts it to and from its little-endian wire form. Pritatro.Util lays
 * out the fields tagged StructField (Length, FirstHeader, AddressSize, Address) in their Order; up
 * to two extension header bytes and a payload follow. The first header holds the PDU type,
 * control, request-ack and extension bits, and an extension bit set in one header announces the
 * next. The sequence number is split across the second and third headers, which also carry the
 * text encoding. The payload is UTF-16LE text whose first CRLF separates subject from body.
 */
namespace Garlevik.Tms {
    using Pritatro;
    using System;
    using System.Net;
    using System.Text;
    
    
    public class Message {
        
        private const byte PDU_TYPE_MASK = 0x0F;
        
        private const byte CONTROL_MASK = 0x10;
        
        private const byte REQUEST_ACK_MASK = 0x40;
        
        /// <summary>
        /// The top bit of the first or second header announces that another header byte follows.
        /// ReadFromByteArray uses it to decide how many header bytes to read.
        /// </summary>
        private const byte EXTENSION_MASK = 0x80;
        
        /// <summary>
        /// Low five bits of the third header. The encoding shares that byte with the two top
        /// sequence-number bits (0x60).
        /// </summary>
        private const byte ENCODING_MASK = 0x1F;
        
        private const string CRLF = "\r\n";
        
        [Pritatro.StructField(Order=1)]
        public virtual ushort Length {
            get {
                // Counts the bytes after the length field itself: FirstHeader and AddressSize (2),
                // the address, each non-zero extension header and the payload. For example, a
                // 10-byte address, both extension headers and a 20-byte payload give 2 + 10 + 1 +
                // 1 + 20 = 34. The setter discards the value read from the wire, so Length is
                // always recomputed.
                int length = (2 
                            + this.Address.Length);
                if ((this.SecondHeader != 0)) {
                    length = (length + 1);
                }
                if ((this.ThirdHeader != 0)) {
                    length = (length + 1);
                }
                if ((this.Payload != null)) {
                    length = (length + this.Payload.Length);
                }
                return ((ushort)(length));
            }
            set {
            }
        }
        
        [Pritatro.StructField(Order=2)]
        public byte FirstHeader {
            get;
            set;
        }
        
        [Pritatro.StructField(Order=3)]
        public byte AddressSize {
            get {
                return ((byte)(this.Address.Length));
            }
            set {
                // Reading the size from the wire allocates an Address of that length, which the
                // next StructField then fills.
                this.Address = new byte[value];
            }
        }
        
        [Pritatro.StructField(Order=4)]
        public byte[] Address {
            get;
            set;
        }
        
        public bool ControlMessage {
            get {
                return ((this.FirstHeader & CONTROL_MASK) 
                            != 0);
            }
        }
        
        public bool RequestAck {
            get {
                return ((this.FirstHeader & REQUEST_ACK_MASK) 
                            != 0);
            }
            set {
                if (value) {
                    // Only bit 0x40 changes, so this setter can run before or after the sequence
                    // number and encoding setters.
                    this.FirstHeader = ((byte)((this.FirstHeader | REQUEST_ACK_MASK)));
                }
                else {
                    this.FirstHeader = ((byte)((this.FirstHeader & ~REQUEST_ACK_MASK)));
                }
            }
        }
        
        public PduTypeEnum PduType {
            get {
                // Uses the low four bits only. The acknowledgment header 0x1F yields 0x0F, and
                // both message headers 0x50 and 0x20 yield 0.
                return ((PduTypeEnum)((this.FirstHeader & PDU_TYPE_MASK)));
            }
        }
        
        public byte SecondHeader {
            get;
            set;
        }
        
        public byte ThirdHeader {
            get;
            set;
        }
        
        public byte SequenceNumber {
            get {
                // Seven bits in all (0..127): the low five come from the second header and bits 5
                // and 6 from the third. For example, 127 is stored as 0x1F in the second header
                // and 0x60 in the third.
                return ((byte)((this.ThirdHeader & 0x60) 
                                | (this.SecondHeader & 0x1F)));
            }
            set {
                // Bits are only ORed in, never cleared, so a second call merges with the first
                // value. For example, 5 sets the second header to 5, leaves the third at 0 and
                // sets the first header's extension bit, so only the second header goes on the
                // wire.
                this.SecondHeader = ((byte)((this.SecondHeader | (value & 0x1F))));
                this.ThirdHeader = ((byte)((this.ThirdHeader | (value & 0x60))));
                if ((this.ThirdHeader != 0)) {
                    this.SecondHeader = ((byte)((this.SecondHeader | EXTENSION_MASK)));
                    // A non-zero third header is always written, so for a Message PDU it also
                    // receives the UnicodeLE encoding; 96 gives a third header of 0x64.
                    if ((this.PduType == PduTypeEnum.Message)) {
                        this.ThirdHeader = ((byte)((this.ThirdHeader | ((byte)(EncodingEnum.UnicodeLE)))));
                    }
                }
                // Set once the second header is non-zero, also when only the third header made it so (e.g. 32).
                if ((this.SecondHeader != 0)) {
                    this.FirstHeader = ((byte)((this.FirstHeader | EXTENSION_MASK)));
                }
            }
        }
        
        /// <summary>
        ///  Encoding Value       Format
        ///  -------------        ------------     
        ///   1 (lowest value)     US ASCII (7-bit ASCII)
        ///   2                    UTF-8
        ///   3                    UTF-16
        ///  4                     UTF-16LE
        /// </summary>
        public EncodingEnum Encoding {
            get {
                // Reads the low five bits of the third header, so it is 0 when no third header
                // exists.
                return ((EncodingEnum)((this.ThirdHeader & ENCODING_MASK)));
            }
            set {
                // Sets both extension bits so the third header is announced and read back. Like
                // SequenceNumber, it only ORs bits in.
                this.FirstHeader = ((byte)((this.FirstHeader | EXTENSION_MASK)));
                this.SecondHeader = ((byte)((this.SecondHeader | EXTENSION_MASK)));
                this.ThirdHeader = ((byte)((this.ThirdHeader | ((byte)(value)))));
            }
        }
        
        public byte[] Payload {
            get;
            set;
        }
        
        public string MessageText {
            get {
                string retValue = string.Empty;
                if ((this.Payload != null)) {
                    // Decodes the payload as UTF-16LE and returns the text after the first CRLF,
                    // or all of it when there is none; "Hi\r\nBody" yields "Body".
                    retValue = System.Text.Encoding.Unicode.GetString(this.Payload);
                    int pos = retValue.IndexOf(this.SubjectSeparator);
                    if ((pos >= 0)) {
                        pos = (pos + this.SubjectSeparator.Length);
                        retValue = retValue.Substring(pos, (retValue.Length - pos));
                    }
                }
                return retValue;
            }
            set {
                // Encodes as UTF-16LE without a byte-order mark and stores the text as given, with
                // no separator added.
                System.Text.UnicodeEncoding enc = new System.Text.UnicodeEncoding(false, false);
                this.Payload = enc.GetBytes(value);
            }
        }
        
        public string MessageSubject {
            get {
                string retValue = string.Empty;
                if ((this.Payload != null)) {
                    retValue = System.Text.Encoding.Unicode.GetString(this.Payload);
                    int pos = retValue.IndexOf(this.SubjectSeparator);
                    if ((pos >= 0)) {
                        pos = (pos + this.SubjectSeparator.Length);
                        // Returns the text before the first CRLF ("Hi" in the example above). With
                        // no separator it returns the whole text, so this property and MessageText
                        // then agree.
                        retValue = retValue.Substring(0, (pos - this.SubjectSeparator.Length));
                    }
                }
                return retValue;
            }
        }
        
        public string SubjectSeparator {
            get {
                return CRLF;
            }
        }
        
        public IPAddress FromIPAddress {
            get;
            set;
        }
        
        public int FromPort {
            get;
            set;
        }
        
        private Message() {
            // Starts with an empty address so Length and AddressSize work before Read fills the
            // fields.
            this.Address = new byte[0];
        }
        
        public Message(PduTypeEnum type, bool control) {
            this.Address = new byte[0];
            // The first header is 0x50 for a control message, 0x20 for a plain message, 0x1F for
            // an acknowledgment whatever control says, and 0xD0 for service availability. Any
            // other type leaves it at 0.
            switch (type) {
                case PduTypeEnum.Message:
                    if (control) {
                        this.FirstHeader = 0x50;
                    }
                    else {
                        this.FirstHeader = 0x20;
                    }
                    break;
                case PduTypeEnum.Acknowledgment:
                    this.FirstHeader = 0x1F;
                    break;
                case PduTypeEnum.ServiceAvailability:
                    this.FirstHeader = 0xD0;
                    break;
            }
        }
        
        public virtual byte[] ToByteArray() {
            // The two extra bytes hold the ushort Length field, which Length does not count.
            byte[] data = new byte[(2 
                        + this.Length)];
            // The returned offset is where the extension headers and payload start.
            int pos = Pritatro.Util.Write(this, data, 0, Pritatro.ByteOrder.LittleEndian, false);
            if ((this.SecondHeader != 0)) {
                data[pos] = this.SecondHeader;
                ++pos;
            }
            if ((this.ThirdHeader != 0)) {
                data[pos] = this.ThirdHeader;
                ++pos;
            }
            // Only Message PDUs copy a payload into the buffer.
            if (((this.PduType == PduTypeEnum.Message) 
                        && (this.Payload != null))) {
                System.Array.Copy(this.Payload, 0, data, pos, this.Payload.Length);
            }
            return data;
        }
        
        public static Message ReadFromByteArray(byte[] data) {
            Message instance = new Message();
            int pos = Pritatro.Util.Read(instance, data, 0, Pritatro.ByteOrder.LittleEndian, false);
            // Each extension header is read only when the previous header's top bit announces it
            // and a byte remains. Whatever follows is taken as the payload, whatever the PDU type.
            if ((((instance.FirstHeader & EXTENSION_MASK) 
                        != 0) 
                        && (pos < data.Length))) {
                instance.SecondHeader = data[pos];
                ++pos;
            }
            if ((((instance.SecondHeader & EXTENSION_MASK) 
                        != 0) 
                        && (pos < data.Length))) {
                instance.ThirdHeader = data[pos];
                ++pos;
            }
            if ((pos < data.Length)) {
                instance.Payload = new byte[(data.Length - pos)];
                System.Array.Copy(data, pos, instance.Payload, 0, instance.Payload.Length);
            }
            return instance;
        }
        
        public override string ToString() {
            return string.Format("[Message: Length={0}, AddressSize={2}, Address={3}, ControlMessage={4}, Reques" +
                    "tAck={5}, PduType={6}, SequenceNumber={9}, Encoding={10}, MessageText={11}, FromIP" +
                    "Address={12}, FromPort={13}]", this.Length, this.FirstHeader, this.AddressSize, this.Address, this.ControlMessage, this.RequestAck, this.PduType, this.SecondHeader, this.ThirdHeader, this.SequenceNumber, this.Encoding, this.MessageText, this.FromIPAddress, this.FromPort);
        }
    }
}
