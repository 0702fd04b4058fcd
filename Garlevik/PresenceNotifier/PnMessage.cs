using System;
using System.Linq;
using System.Net.Sockets;
using System.Diagnostics.CodeAnalysis;
using Pritatro;

namespace Garlevik.PresenceNotifier
{
    public class PnMessage
    {
        public Pritatro.ByteOrder ByteOrder { get; set; }
        private UInt16 _length = new UInt16();
        [Pritatro.StructField(Order = 0x0001)]
        public virtual UInt16 Length
        {
            get
            {
                // Three header bytes (MessageID plus the two-byte DialogID) are counted; the two
                // length bytes are not. A body of one Tlv with a 4-byte value gives 3 + 6 = 9.
                UInt16 length = 0x0003;//Initial Message Length to include MessageID and DialogID
                if (MessageBody != null)//If there is a message body, accumulate length of body
                {
                    foreach (Tlv t in MessageBody)
                    {
                        length += (UInt16)t.toByteArray().Length;
                    }
                }
                return length;
            }

            set
            {
                // The stored value is never read back, since the getter always recomputes from
                // MessageID, DialogID and MessageBody.
                _length = value;
            }
        }

        /// <summary>
        /// An unsigned eight bit integer representing the specific type of message. Can be 1 - 4, 20 - 22, or 255.
        /// </summary>
        [Pritatro.StructField(Order = 0x0002)]
        public byte MessageID { get; set; }

        /// <summary>
        /// Sixteen bit unsigned integer used to identify which radio or dialog a message was sent to or received from.
        /// </summary>
        [Pritatro.StructField(Order = 0x0003)]
        public UInt16 DialogID { get; set; }

        /// <summary>
        /// Variable length. TLV type/value pairs. Zero length means nothing follows header.. Number of Bytes determined by the Length element.
        /// </summary>
        public Tlv[] MessageBody { get; set; }

        public PnMessage()
        {
            ByteOrder = ByteOrder.Pritatro;
        }

        public PnMessage(PnMessageEnum msgType)
            : this()
        {
            MessageID = (byte)msgType;
        }

        public virtual byte[] ToByteArray()
        {
            Byte[] msg;

            int count = 0;
            UInt16 msgLength = Length;

            // The buffer is two bytes longer than Length because the two-byte length prefix is not
            // counted in Length itself.
            msg = new Byte[msgLength + 2];

            Byte[] msgLengthbytes = BitConverter.GetBytes(msgLength);
            Pritatro.Util.ReverseBytes(msgLengthbytes, ByteOrder);
            Array.Copy(msgLengthbytes, 0, msg, 0, msgLengthbytes.Length);
            count += msgLengthbytes.Length;

            msg[count] = MessageID;
            count++;

            // The two Equals tests compare a byte with a boxed enum, and the joined condition
            // holds for every MessageID, so DialogID is always written.
            if (!MessageID.Equals(PnMessageEnum.DeleteMobility) ||
                !MessageID.Equals(PnMessageEnum.UpdateMobility))
            {
                // DialogID follows ByteOrder, as the length prefix does.
                Byte[] dialogIdBytes = BitConverter.GetBytes(DialogID);
                Pritatro.Util.ReverseBytes(dialogIdBytes, ByteOrder);
                Array.Copy(dialogIdBytes, 0, msg, count, dialogIdBytes.Length);
                count += dialogIdBytes.Length;
            }

            if (MessageBody != null)
            {
                foreach (Tlv t in MessageBody)
                {
                    Byte[] tlv2Bytes = t.toByteArray();
                    int size = tlv2Bytes.Length;
                    for (int i = 0; i < size; i++)
                    {
                        // The copy relies on Length having counted each Tlv with the same
                        // toByteArray call, so the writes stay inside msg.
                        msg[count + i] = tlv2Bytes[i];
                    }
                    count += size;
                }
            }
            return msg;
        }

        public static PnMessage ReadFromByteArray(byte[] data, ByteOrder byteOrder)
        {
            PnMessage pnMessage = new PnMessage();
            pnMessage.ByteOrder = byteOrder;
            // The header is read in byteOrder, as ToByteArray writes it.
            int count = Pritatro.Util.Read(pnMessage, data, 0, byteOrder, false);

            //grab the tlvs from the rest of the data
            while (count < data.Length)
            {
                MessageBodyTags tag;
                if (MessageBodyTags.IsDefined(typeof(MessageBodyTags), data[count]))
                {
                    tag = (MessageBodyTags)data[count];
                }
                else
                {
                    tag = MessageBodyTags.Unknown;
                }

                count++;
                // A zero tag byte is consumed alone with no length or value, so parsing resumes
                // at the next byte. A tag not in MessageBodyTags is read with its length and
                // value, as Unknown.
                if (data[count - 1] != 0x00)
                {
                    if (count >= data.Length)
                    {
                        break;
                    }
                    // Only one length byte is read, so a value longer than 255 bytes cannot be
                    // parsed.
                    UInt16 length = data[count];
                    count++;

                    if (count + length <= data.Length)
                    {
                        Byte[] valueArray = new Byte[length];
                        Array.Copy(data, count, valueArray, 0, length);
                        Tlv tlv;

                        switch (tag)
                        {
                            case MessageBodyTags.Expires:
                            case MessageBodyTags.SubscriptionState:
                            case MessageBodyTags.TCPPortNumber:
                                // The value is turned from byteOrder into little-endian, then
                                // zero-padded on the right to four bytes. For example, the Pritatro
                                // bytes 0x1F 0x90 become 0x90 0x1F 0x00 0x00, which is 8080.
                                if (byteOrder == Pritatro.ByteOrder.Pritatro)
                                {
                                    Array.Reverse(valueArray);
                                }
                                if (valueArray.Length < 4)
                                {
                                    Byte[] temp = new Byte[4];
                                    int i = valueArray.Length;
                                    Array.Copy(valueArray, 0, temp, 0, i);
                                    for (; i < 4; i++)
                                    {
                                        temp[i] = 0x0;
                                    }
                                    valueArray = temp;
                                }
                                int intValue = BitConverter.ToInt32(Pritatro.Util.ReverseBytes(valueArray, Pritatro.ByteOrder.LittleEndian), 0);
                                tlv = new Tlv(tag, length, intValue, byteOrder);
                                break;
                            default:
                                // Other values keep their bytes (decimal texts are UTF-16LE).
                                tlv = new Tlv(tag, length, valueArray);
                                break;
                        }

                        count += length;
                        pnMessage.addTlv(tlv);
                    }
                    else
                    {
                        // A value that would run past the end of the data stops parsing, and the
                        // Tlvs read so far are kept.
                        break;
                    }
                }
            }
            return pnMessage;
        }

        /// <summary>
        /// The whole array is copied on every add, so building n Tlvs costs O(n²) copies.
        /// </summary>
        protected void addTlv(Tlv tlvObject)
        {
            if (MessageBody == null)
            {
                MessageBody = new Tlv[0];
            }
            int i = MessageBody.Length;
            Tlv[] tmp = new Tlv[i + 1];
            Array.Copy(MessageBody, 0, tmp, 0, i);
            tmp[i] = tlvObject;
            MessageBody = tmp;
        }
    }
}
