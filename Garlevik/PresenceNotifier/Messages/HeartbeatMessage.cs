/*
 * Builds and parses heartbeat messages whose body is the UTF-16 text "PING" or "PONG".
 * HeartbeatMessage extends PnMessage but lays out its own frame: a two-byte length in ByteOrder,
 * the message ID, a one-byte body length, then the body bytes, with no DialogID or TLVs. One
 * constructor fills the body from a HeartbeatEnum, another takes it from received bytes, and
 * BodyTextAsEnum maps a body back to the enum.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Collections.Generic;
using Pritatro;

namespace Garlevik.PresenceNotifier.Messages
{
    /// <summary>
    /// NONE is what BodyTextAsEnum returns for any body that is neither PING nor PONG.
    /// </summary>
    public enum HeartbeatEnum : int
    {
        PING = 0,
        PONG = 0x01,
        NONE = 0x02
    }

    public class HeartbeatMessage : PnMessage
    {
        public Byte BodyLength { get; set; }

        public byte[] BodyText { get; set; }

        public override UInt16 Length
        {
            // ToByteArray writes this fixed value as the two-byte length prefix.
            get
            {
                // 1 for Header Length, 1 for Message ID, 2 for Dialog ID, 4 for string length, and 2 for 2 characters ("PING")
                return 10;
            }
        }

        public string BodyTextString
        {
            get
            {
                return System.Text.Encoding.Unicode.GetString(BodyText);
            }
        }

        public HeartbeatEnum BodyTextAsEnum
        {
            get
            {
                HeartbeatEnum retval = HeartbeatEnum.NONE;
                string retStr = System.Text.Encoding.Unicode.GetString(BodyText);
                // Trimming NUL characters lets a zero-padded body still match, and ToUpper makes
                // the comparison case-insensitive.
                retStr = retStr.Trim(new List<char> { '\0' }.ToArray());
                if (retStr.ToUpper().Equals("PING"))
                {
                    retval = HeartbeatEnum.PING;
                }
                else if (retStr.ToUpper().Equals("PONG"))
                {
                    retval = HeartbeatEnum.PONG;
                }
                return retval;
            }
        }

        public HeartbeatMessage()
            : base(PnMessageEnum.Heartbeat)
        {
        }

        public HeartbeatMessage(HeartbeatEnum bodyText)
            : base(PnMessageEnum.Heartbeat)
        {
            // Since the MessageBody needs to be in Unicode, convert the strings back and forth...
            byte[] nameBytes = Encoding.Default.GetBytes(bodyText.ToString().ToUpper());
            BodyText = Encoding.Convert(Encoding.Default, Encoding.Unicode, nameBytes);

            byte bodyLength;
            // TryParse fails for any length above 255, the largest value a byte holds, and the
            // constructor then throws.
            if (Byte.TryParse(BodyText.Length.ToString(), out bodyLength))
            {
                BodyLength = bodyLength;
                Length = 12;
            }
            else
            {
                throw new Exception("Message Body Text lengh too big.");
            }
        }

        public HeartbeatMessage(Byte[] data, ByteOrder byteOrder)
        {
            ByteOrder = byteOrder;
            MessageID = (byte)PnMessageEnum.Heartbeat;
            int count = 0;

            // Skip everything up to the first value of interest
            // MessageLength (2*Byte)
            // MessageID (Byte)
            count += 3;

            // Read in length of message
            if (count < data.Length)
            {
                BodyLength = data[count];
            }
            count++;

            // Everything we need to know to pass ping/pong
            Length = (UInt16)(4 + BodyLength);

            // Store remaining bytes into byte array called BodyText and press on...
            byte[] bodyText = new byte[Math.Max(0, data.Length - count)];
            Array.Copy(data, count, bodyText, 0, bodyText.Length);
            BodyText = bodyText;
        }

        public override Byte[] ToByteArray()
        {
            // For example, a PING body gives 4 + 8 = 12 bytes.
            Byte[] msg = new Byte[4 + BodyLength];
            int count = 0;

            Byte[] lenByte = BitConverter.GetBytes(this.Length);
            // The prefix is reversed according to ByteOrder, as PnMessage.ToByteArray does.
            Pritatro.Util.ReverseBytes(lenByte, ByteOrder);
            Array.Copy(lenByte, 0, msg, 0, lenByte.Length);
            count += lenByte.Length;

            msg[count] = this.MessageID;
            count++;

            msg[count] = BodyLength;
            count++;

            // At most BodyLength bytes are copied; if BodyText is shorter, the remaining bytes
            // stay zero.
            Array.Copy(BodyText, 0, msg, count, Math.Min(BodyLength, BodyText.Length));
            count += BodyLength;

            return msg;
        }
    }
}
