/*
 * Decodes a radio status reply: result and condition bytes, then a 16-bit length and that many
 * data bytes. RadioID and SerialNumber are two readings of the same Data bytes, and setting either
 * one replaces Data.
 */
using System;
using System.Text;
using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    /// <summary>
    /// The answer to a radio status request. Data holds the value: the radio id as a 4-byte integer,
    /// the serial number as ASCII text.
    /// </summary>
    public class XcmpRadioStatusReply : XcmpMessage
    {
        public XcmpRadioStatusReply() : base(XcmpOpCode.RadioStatusReply)
        {
            Data = new byte[0];
        }

        public ResultCodes Result { get; set; }

        [StructField(Order = 1)]
        public byte ResultValue
        {
            get { return (byte)Result; }
            set { Result = (ResultCodes)value; }
        }

        public StatusCondition Condition { get; set; }

        [StructField(Order = 2)]
        public byte ConditionValue
        {
            get { return (byte)Condition; }
            set { Condition = (StatusCondition)value; }
        }

        [StructField(Order = 3)]
        public ushort DataLength
        {
            get { return (ushort)Data.Length; }
            // Reading sets the length before the bytes, so this allocates the Data array that the
            // next field fills.
            set { Data = new byte[value]; }
        }

        [StructField(Order = 4)]
        public byte[] Data { get; set; }

        public int RadioID
        {
            // Reads Data as big-endian: bytes 00 00 01 02 give 258 on a little-endian host, and
            // fewer than four bytes throw.
            get { return BitConverter.ToInt32(Util.ReverseBytes((byte[])Data.Clone()), 0); }
            // Stores exactly four bytes, so DataLength goes out as 4.
            set { Data = Util.ReverseBytes(BitConverter.GetBytes(value)); }
        }

        public string SerialNumber
        {
            get { return Encoding.ASCII.GetString(Data); }
            set { Data = Encoding.ASCII.GetBytes(value); }
        }
    }
}
