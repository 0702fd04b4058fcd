/*
 * Asks the radio for one status value, chosen by Condition; the reply carries that value in its
 * Data bytes.
 */
using Pritatro;

namespace Garlevik.Xcmp.Messages
{
    public class XcmpRadioStatusRequest : XcmpMessage
    {
        public XcmpRadioStatusRequest() : base(XcmpOpCode.RadioStatusRequest)
        {
        }

        public StatusCondition Condition { get; set; }

        [StructField(Order = 1)]
        public byte ConditionValue
        {
            get { return (byte)Condition; }
            set { Condition = (StatusCondition)value; }
        }
    }
}
