/*
 * Builds a ReliableSubscribe message in Pritatro byte order, either from caller-supplied TLVs or
 * through CreateSubscribeMessageNotUnknown, which adds a fixed set of expires, device ID "*" and
 * event "1" TLVs.
 */
namespace Garlevik.Pn2Watcher.Messages
{
    using Pritatro;
    using Garlevik.PresenceNotifier;

    public class ReliableSubscribeMessage : PnMessage
    {
        // Constructors...
        public ReliableSubscribeMessage()
            : base(PnMessageEnum.ReliableSubscribe)
        {
            base.ByteOrder = ByteOrder.Pritatro;
        }

        public ReliableSubscribeMessage(ushort dialogID, Tlv entities, Tlv events)
            : this()
        {
            base.DialogID = dialogID;
            base.addTlv(entities);
            base.addTlv(events);
        }

        public ReliableSubscribeMessage(ushort dialogID, Tlv expires, Tlv entities, Tlv events)
            : this(dialogID, entities, events)
        {
            // Expires is added after entities and events here, while the fixed set in
            // CreateSubscribeMessageNotUnknown adds it first.
            base.addTlv(expires);
        }

        // Public Methods
        public void CreateSubscribeMessageNotUnknown()
        {
            // Expires is int.MaxValue, declared as 4 bytes and written in this
            // message's byte order.
            Tlv expires = new Tlv(
                MessageBodyTags.Expires,
                4,
                int.MaxValue,
                base.ByteOrder);

            // This Tlv overload takes no byte-order argument, unlike the one used for expires
            // above.
            Tlv entity = new Tlv(
                MessageBodyTags.DeviceID,
                2,
                "*");

            // Event "1" is EventType.ET_RADIO_STATE_ON.
            Tlv events = new Tlv(
                MessageBodyTags.Event,
                2,
                "1");

            // Nothing is cleared first, so on a message built with TLV arguments these three are
            // added alongside the existing ones.
            base.addTlv(expires);
            base.addTlv(entity);
            base.addTlv(events);
        }
    }
}
