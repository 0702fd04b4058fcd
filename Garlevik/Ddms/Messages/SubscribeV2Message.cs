namespace Garlevik.Ddms.Messages
{
    using Garlevik.PresenceNotifier;

    public class SubscribeV2Message : PnMessage
    {
        // Constructors...
        public SubscribeV2Message()
            : base(PnMessageEnum.SubscribeV2)
        {
        }

        // Public Methods
        public void CreateSubscribeMessageNotUnknown()
        {
            // As the reliable subscription: expires int.MaxValue in this message's byte order,
            // every entity ("*"), buffering on ("1").
            base.addTlv(new Tlv(MessageBodyTags.Expires, 4, int.MaxValue, base.ByteOrder));
            base.addTlv(new Tlv(MessageBodyTags.DeviceID, 2, "*"));
            base.addTlv(new Tlv(MessageBodyTags.Event, 2, "1"));
        }
    }
}
