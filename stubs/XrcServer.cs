// Stands in for the XRC presence server: the presence service of the Connect Plus controller,
// which notifies the radios that are on (Garlevik.Pn2Watcher.Pn2Watcher is its client).
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Garlevik.Pn2Watcher;
using Garlevik.Pn2Watcher.Messages;
using Garlevik.PresenceNotifier;

namespace Stubs
{
    /// <summary>
    /// Answers a ReliableSubscribe with one Notify per radio: the radio id, event 1 (radio on) and a
    /// payload whose first byte is the smart-power flag options["smartpower"] (1 = has it). Port:
    /// options["port"], 4005 if absent.
    /// </summary>
    public class XrcServer : PnServer
    {
        private readonly byte _smartPower;

        public XrcServer(IPAddress ip, IDictionary<string, string> options)
            : base(ip, options, 4005)
        {
            _smartPower = byte.Parse(Option(options, "smartpower", "1"));
        }

        protected override IEnumerable<PnMessage> Answer(PnMessage request)
        {
            if (request.MessageID != (byte)PnMessageEnum.ReliableSubscribe)
            {
                return Enumerable.Empty<PnMessage>();
            }
            return Radios.Select(radio => new NotifyMessage(
                request.DialogID,
                Text(MessageBodyTags.SOURCE_IP_TAG, radio.ToString()),
                Text(MessageBodyTags.EVENT_TYPE_TAG, ((int)EventType.ET_RADIO_STATE_ON).ToString()),
                new Tlv(MessageBodyTags.PAYLOAD_TAG, 1, new[] { _smartPower })));
        }
    }
}
