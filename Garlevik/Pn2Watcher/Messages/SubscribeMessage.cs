/*
 * Builds a Subscribe message in Pritatro byte order from a dialog ID and expires, entities and
 * events TLVs.
 */
namespace Garlevik.Pn2Watcher.Messages
{
    using Pritatro;
    using Garlevik.PresenceNotifier;

    public class SubscribeMessage : PnMessage
    {
        // Constructors...
        public SubscribeMessage()
            : base(PnMessageEnum.Subscribe)
        {
            base.ByteOrder = ByteOrder.Pritatro;
        }

        public SubscribeMessage(ushort dialogID, Tlv expires, Tlv entities, Tlv events)
            : this()
        {
            base.DialogID = dialogID;
            // Expires is added first here, whereas ReliableSubscribeMessage's constructor adds it
            // last.
            base.addTlv(expires);
            base.addTlv(entities);
            base.addTlv(events);
        }
    }
}
