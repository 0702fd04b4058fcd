// Stands in for the DDMS server: the presence service that announces the radios it knows
// (Garlevik.Ddms.DdmsClient is its client).
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Garlevik.PresenceNotifier;

namespace Stubs
{
    /// <summary>
    /// Answers a SubscribeV2 with one UpdateMobility announcement per radio: the radio id as text,
    /// options["type"] (a Garlevik.RadioType number, as text) and the capability byte
    /// options["capability"] (1 = over-the-air capable). Port: options["port"], 3000 if absent.
    /// </summary>
    public class DdmsServer : PnServer
    {
        private readonly string _type;
        private readonly byte _capability;

        public DdmsServer(IPAddress ip, IDictionary<string, string> options)
            : base(ip, options, 3000)
        {
            _type = Option(options, "type", ((int)Garlevik.RadioType.MOBILE).ToString());
            _capability = byte.Parse(Option(options, "capability", "1"));
        }

        protected override IEnumerable<PnMessage> Answer(PnMessage request)
        {
            if (request.MessageID != (byte)PnMessageEnum.SubscribeV2)
            {
                return Enumerable.Empty<PnMessage>();
            }
            return Radios.Select(radio => new PnMessage(PnMessageEnum.UpdateMobility)
            {
                MessageBody = new[]
                {
                    Text(MessageBodyTags.RadioID, radio.ToString()),
                    Text(MessageBodyTags.Type, _type),
                    new Tlv(MessageBodyTags.OBCapability, 1, new[] { _capability })
                }
            });
        }
    }
}
