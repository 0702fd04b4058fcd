/*
 * Builds a Notify message in Pritatro byte order from a dialog ID and caller-supplied TLVs; every
 * constructor chains to the parameterless one, so the byte order is always set.
 */
namespace Garlevik.Pn2Watcher.Messages
{
    using Pritatro;
    using Garlevik.PresenceNotifier;

    public class NotifyMessage : PnMessage
    {
        // Constructors...
        public NotifyMessage()
            : base(PnMessageEnum.Notify)
        {
            base.ByteOrder = ByteOrder.Pritatro;
        }

        public NotifyMessage(ushort dialogID, Tlv entities, Tlv events, Tlv attribute)
            : this()
        {
            base.DialogID = dialogID;
            base.addTlv(entities);
            base.addTlv(events);
            base.addTlv(attribute);
        }

        public NotifyMessage(ushort dialogID, Tlv subscriptionState, Tlv expires, Tlv entities, Tlv events, Tlv attribute)
            : this(dialogID, entities, events, attribute)
        {
            // The chained constructor has already added entities, events and attribute, so these
            // two come after them.
            base.addTlv(subscriptionState);
            base.addTlv(expires);
        }
    }
}
