// Stands in for a radio in the field, as the PC reaches it over UDP on its CAI address (or, with
// --xrc, for the XRC core that carries Connect Plus text and location traffic). On its own 127.x
// address it uses one port for both ends of each service, like the PC:
//   ARS  (--ars-port, default 4005): answers queries, with the CSBK bit when --csbk is given;
//        with --register sends one registration to --pc at start and reports the PC's ack.
//   TMS  (--tms-port, default 4007): reports the texts it receives and, with --ack, acknowledges
//        those that ask for it; with --send-text "..." sends that text to --pc at start.
//   LRRP (--lrrp-port, default 4001): answers every location request with --latitude,
//        --longitude and --confidence (default 0), or with --lrrp-result insufficient-gps|<code>.
//   --xrc ID: the text sent with --send-text comes from radio ID through the core
//        (address "ID.1@tserv<mailto:65534.4>"); requests addressed to any radio are answered.
//   --radios ID,ID: as the core, a text to one of these radios is reported delivered after its ack.
// Options are "--name value" pairs (keys with or without the dashes); flags need no value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Garlevik.Ars;
using Garlevik.Lrrp;
using Garlevik.Tms;
using Garlevik.Udp;

namespace Stubs
{
    public class FieldRadio
    {
        /// <summary>
        /// Each line the stand-in prints, also for a caller that watches it.
        /// </summary>
        public event Action<string> OnReport;

        private readonly IPAddress _ip;
        private readonly IDictionary<string, string> _options;
        private readonly int _arsPort, _tmsPort, _lrrpPort;
        private readonly IPAddress _pc;
        private readonly bool _csbk, _ack;
        private readonly ushort _lrrpResult;
        private readonly double _latitude, _longitude, _confidence;
        private readonly string _xrcRadio;
        private readonly string[] _radios;
        private UdpSocket _ars, _tms, _lrrp;

        public FieldRadio(IPAddress ip, IDictionary<string, string> options)
        {
            _ip = ip;
            _options = options;
            _arsPort = int.Parse(Option("ars-port") ?? "4005");
            _tmsPort = int.Parse(Option("tms-port") ?? "4007");
            _lrrpPort = int.Parse(Option("lrrp-port") ?? "4001");
            _pc = Option("pc") != null ? IPAddress.Parse(Option("pc")) : null;
            _csbk = Option("csbk") != null;
            _ack = Option("ack") != null;
            string result = Option("lrrp-result") ?? "0";
            _lrrpResult = result == "insufficient-gps" ? (ushort)LrrpResultEnum.InsufficientGps : ushort.Parse(result);
            _latitude = double.Parse(Option("latitude") ?? "0", CultureInfo.InvariantCulture);
            _longitude = double.Parse(Option("longitude") ?? "0", CultureInfo.InvariantCulture);
            _confidence = double.Parse(Option("confidence") ?? "0", CultureInfo.InvariantCulture);
            _xrcRadio = Option("xrc");
            _radios = (Option("radios") ?? "").Split(',');
        }

        public void Start()
        {
            _ars = Open(_arsPort, ArsReceived);
            _tms = Open(_tmsPort, TmsReceived);
            _lrrp = Open(_lrrpPort, LrrpReceived);
            Report("field radio on {0}: ARS {1}, TMS {2}, LRRP {3}", _ip, _arsPort, _tmsPort, _lrrpPort);
            if (Option("register") != null)
            {
                ArsMessage registration = new ArsMessage(ArsPduTypeEnum.Request);
                registration.CsbkEnabled = _csbk;
                _ars.SendData(registration.ToByteArray(), new IPEndPoint(_pc, _arsPort));
                Report("ARS registration sent to {0}", _pc);
            }
            if (Option("send-text") != null)
            {
                SendText(Option("send-text"));
            }
        }

        public void Stop()
        {
            foreach (UdpSocket udp in new UdpSocket[] { _ars, _tms, _lrrp })
            {
                if (udp != null)
                {
                    udp.Disconnect();
                }
            }
            _ars = _tms = _lrrp = null;
        }

        private string Option(string name)
        {
            string value;
            return (_options.TryGetValue("--" + name, out value) || _options.TryGetValue(name, out value)) ? (value ?? "") : null;
        }

        private UdpSocket Open(int port, UdpSocket.ReceiveDataDelegate callback)
        {
            UdpSocket udp = new UdpSocket();
            udp.Connect(_ip.ToString(), port, callback);
            return udp;
        }

        private void Report(string format, params object[] args)
        {
            string line = String.Format(CultureInfo.InvariantCulture, format, args);
            Console.WriteLine(line);
            if (OnReport != null)
            {
                OnReport(line);
            }
        }

        private void ArsReceived(byte[] data, IPEndPoint from)
        {
            ArsMessage message = ArsMessage.ReadFromByteArray(data);
            switch (message.PduType)
            {
                case ArsPduTypeEnum.Query:
                    ArsMessage response = new ArsMessage(ArsPduTypeEnum.Response);
                    response.CsbkEnabled = _csbk;
                    _ars.SendData(response.ToByteArray(), from);
                    Report("ARS query from {0} answered, CSBK {1}", from.Address, _csbk);
                    break;
                case ArsPduTypeEnum.Ack:
                    Report("ARS registration acknowledged by {0}", from.Address);
                    break;
                default:
                    Report("ARS {0} from {1} ignored", message.PduType, from.Address);
                    break;
            }
        }

        private void TmsReceived(byte[] data, IPEndPoint from)
        {
            Message message = Message.ReadFromByteArray(data);
            string address = Encoding.Unicode.GetString(message.Address);
            // Service availability and other control messages carry no text and are not acknowledged.
            if (message.ControlMessage || message.PduType != PduTypeEnum.Message)
            {
                Report("TMS control message from {0} to \"{1}\"", from.Address, address);
                return;
            }
            Report("TMS text from {0} to \"{1}\": subject \"{2}\", text \"{3}\"", from.Address, address, message.MessageSubject, message.MessageText);
            if (message.RequestAck && _ack)
            {
                Message ack = new Message(PduTypeEnum.Acknowledgment, true);
                ack.SequenceNumber = message.SequenceNumber;
                _tms.SendData(ack.ToByteArray(), from);
                Report("TMS ack {0} sent to {1}", message.SequenceNumber, from.Address);
            }
            // The core's address for a radio is "65534.4@tserv<mailto:ID.1>"; once the radio has the
            // text, the core's delivery report comes from it with the text's sequence number.
            int mailto = address.IndexOf("<mailto:");
            string recipient = mailto < 0 ? null : address.Substring(mailto + 8).Split('.')[0];
            if (recipient != null && Array.IndexOf(_radios, recipient) >= 0)
            {
                Message delivered = new Message(PduTypeEnum.Message, true);
                delivered.SequenceNumber = message.SequenceNumber;
                delivered.Address = Encoding.Unicode.GetBytes(String.Format("{0}.1@tserv<mailto:65534.4>", recipient));
                IPEndPoint pc = new IPEndPoint(from.Address, from.Port);
                Task.Delay(200).ContinueWith(t =>
                {
                    _tms.SendData(delivered.ToByteArray(), pc);
                    Report("TMS delivery report {0} for radio {1} sent to {2}", message.SequenceNumber, recipient, pc.Address);
                });
            }
        }

        private void SendText(string text)
        {
            Message message = new Message(PduTypeEnum.Message, false);
            message.SequenceNumber = (byte)new Random().Next(128);
            message.MessageText = text;
            if (_xrcRadio != null)
            {
                message.Address = Encoding.Unicode.GetBytes(String.Format("{0}.1@tserv<mailto:65534.4>", _xrcRadio));
            }
            _tms.SendData(message.ToByteArray(), new IPEndPoint(_pc, _tmsPort));
            Report("TMS text sent to {0}", _pc);
        }

        private void LrrpReceived(byte[] data, IPEndPoint from)
        {
            LrrpMessage request = LrrpMessage.ReadFromByteArray(data);
            LrrpMessage response = new LrrpMessage(LrrpPduTypeEnum.Response);
            response.RequestId = request.RequestId;
            response.Address = request.Address;
            response.ResultCode = _lrrpResult;
            response.Latitude = _latitude;
            response.Longitude = _longitude;
            response.LevelOfConfidence = _confidence;
            _lrrp.SendData(response.ToByteArray(), from);
            Report("LRRP request {0} from {1} for \"{2}\" (CSBK {3}) answered with result {4}", request.RequestId, from.Address,
                Encoding.Unicode.GetString(request.Address), request.Csbk, _lrrpResult);
        }
    }
}
