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

        /// <summary>
        /// Unlike SubscribeMessage, expires is appended after entities and events.
        /// </summary>
        public ReliableSubscribeMessage(ushort dialogID, Tlv expires, Tlv entities, Tlv events)
            : this(dialogID, entities, events)
        {
            base.addTlv(expires);
        }

        // Public Methods
        public void CreateSubscribeMessageNotUnknown()
        {
            // The subscription number is int.MaxValue, declared as 4 bytes and written in this
            // message's byte order.
            Tlv subscriptionNumber = new Tlv(
                MessageBodyTags.Expires,
                (ushort)4,
                int.MaxValue,
                base.ByteOrder);

            // The "*" entity subscribes to every entity.
            Tlv entity = new Tlv(
                MessageBodyTags.DeviceID,
                (ushort)2,
                "*");

            // "1" turns buffering on.
            Tlv buffering = new Tlv(
                MessageBodyTags.Event,
                (ushort)2,
                "1");

            base.addTlv(subscriptionNumber);
            base.addTlv(entity);
            base.addTlv(buffering);
        }
    }
}
