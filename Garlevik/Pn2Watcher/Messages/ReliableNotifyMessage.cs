/*
 * Builds a ReliableNotify message in Pritatro byte order from a dialog ID and caller-supplied
 * TLVs; unlike Notify, subscription state is added first, ahead of entities, events and attribute.
 */
namespace Garlevik.Pn2Watcher.Messages
{
    using Pritatro;
    using Garlevik.PresenceNotifier;

    public class ReliableNotifyMessage : PnMessage
    {
        // Constructors...
        public ReliableNotifyMessage()
            : base(PnMessageEnum.ReliableNotify)
        {
            // Every constructor reaches this through this(), so no path skips setting the byte
            // order.
            base.ByteOrder = ByteOrder.Pritatro;
        }

        public ReliableNotifyMessage(ushort dialogID, Tlv subscriptionState, Tlv entities, Tlv events, Tlv attribute)
            :this()
        {
            base.DialogID = dialogID;
            base.addTlv(subscriptionState);
            base.addTlv(entities);
            base.addTlv(events);
            base.addTlv(attribute);
        }

        public ReliableNotifyMessage(ushort dialogID, Tlv subscriptionState, Tlv expires, Tlv entities, Tlv events, Tlv attribute)
            : this(dialogID, subscriptionState, entities, events, attribute)
        {
            // Expires is added last, after the five TLVs the chained constructor added.
            base.addTlv(expires);
        }
    }
}
