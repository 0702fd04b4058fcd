// Stands in for a radio's XNL/XCMP side, the link RadioInfoController and XcmpController use: it
// listens on its own 127.x address (XNL port 8002 unless told otherwise), accepts any login key,
// sends its sysmap (with a GOB unless "--gob no") and device init status, and answers radio id,
// serial number, versions, flash access and GetActiveApp, data sessions, hex data (keeping the
// lines), start vectors, factory and self tests, device management and shutdown. Its values come
// from the options (see README.md); a version not given is answered as not readable.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Garlevik;
using Garlevik.Xcmp;
using Garlevik.Xcmp.Messages;
using Garlevik.Xnl.Messages;
using Pritatro;

namespace Stubs
{
    public class Radio : TcpServer
    {
        private const ushort RADIO_ADDRESS = 0x0001;
        private const ushort GOB_ADDRESS = 0x0002;
        // The device type is in bits 8-15: 1 the radio, 7 the GOB.
        private const ushort RADIO_IDENTIFIER = 0x0101;
        private const ushort GOB_IDENTIFIER = 0x0701;
        // First byte of the factory test results broadcast (XcmpController.AnalyseFactoryTestResults).
        private const byte FACTORY_TEST_RESULTS = 0x10;

        private readonly IPAddress _ip;
        private readonly int _id;
        private readonly string _serial;
        private readonly string _radioFw;
        private readonly string _gobHw;
        private readonly string _gobFw;
        private readonly bool _gob;
        private readonly byte _radioType;
        private readonly bool _accelerometerPasses;
        private readonly bool _serialFlashPasses;
        private readonly bool _acceptsHex;
        private readonly object _lock = new object();
        private ushort _nextAddress = 0x0100;

        /// <summary>
        /// Options: ip, id and serial are needed; port, radio-fw, gob-hw, gob-fw,
        /// app (bootloader|thirdparty), gob (yes|no), type (mobile|portable),
        /// accelerometer and serial-flash (pass|fail), hex (accept|refuse).
        /// </summary>
        public Radio(IDictionary<string, string> options)
            : base(IPAddress.Parse(options["ip"]), options.ContainsKey("port") ? int.Parse(options["port"]) : Xcmp.DEFAULT_PORT)
        {
            _ip = IPAddress.Parse(options["ip"]);
            _id = int.Parse(options["id"]);
            _serial = options["serial"];
            options.TryGetValue("radio-fw", out _radioFw);
            options.TryGetValue("gob-hw", out _gobHw);
            options.TryGetValue("gob-fw", out _gobFw);
            _gob = Option(options, "gob", "yes") != "no";
            _radioType = (byte)(Option(options, "type", "mobile") == "mobile" ? 0 : 1);
            _accelerometerPasses = Option(options, "accelerometer", "pass") == "pass";
            _serialFlashPasses = Option(options, "serial-flash", "pass") == "pass";
            _acceptsHex = Option(options, "hex", "accept") == "accept";
            ActiveApp = Option(options, "app", "bootloader") == "thirdparty" ? StartVectorAddress.ThirdParty : StartVectorAddress.GobBootLoader;
            HexLines = new List<string>();
        }

        /// <summary>
        /// The GOB's running application; start vectors and force boot mode change it.
        /// </summary>
        public StartVectorAddress ActiveApp { get; private set; }

        /// <summary>
        /// The hex records received, one per ':' record.
        /// </summary>
        public List<string> HexLines { get; private set; }

        public int GobResets { get; private set; }

        public int Shutdowns { get; private set; }

        public override void Start()
        {
            base.Start();
            Console.WriteLine("radio {0}: XNL up, id {1}, serial {2}", _ip, _id, _serial);
        }

        private static string Option(IDictionary<string, string> options, string name, string value)
        {
            string given;
            return options.TryGetValue(name, out given) ? given.ToLowerInvariant() : value;
        }

        protected override void Serve(NetworkStream stream)
        {
            ushort address = 0;
            byte sessions = 0;
            while (true)
            {
                XnlPacket packet = XnlPacket.Read(stream);
                switch (packet.OpCode)
                {
                    case XnlOpCode.AuthKeyRequest:
                        byte[] challenge = new byte[8];
                        new Random().NextBytes(challenge);
                        Send(stream, XnlOpCode.AuthKeyReply, 0, 0, challenge);
                        break;
                    case XnlOpCode.ConnectionRequest:
                        lock (_lock)
                        {
                            address = _nextAddress++;
                        }
                        Send(stream, XnlOpCode.ConnectionReply, address, 0, new byte[] { XnlPacket.CONNECTION_ACCEPTED });
                        List<SysmapDevice> devices = new List<SysmapDevice>();
                        devices.Add(new SysmapDevice { LogicalIdentifier = RADIO_IDENTIFIER, XNLAddress = RADIO_ADDRESS });
                        if (_gob)
                        {
                            devices.Add(new SysmapDevice { LogicalIdentifier = GOB_IDENTIFIER, XNLAddress = GOB_ADDRESS });
                        }
                        Send(stream, XnlOpCode.SysMapBroadcast, address, 0, SysmapDevice.ToPayload(devices.ToArray()));
                        XcmpDevInitStatus status = new XcmpDevInitStatus();
                        status.DeviceStatusInfo.DevType = DeviceType.Radio;
                        status.DeviceStatusInfo.Descriptors = new byte[] { (byte)XcmpDeviceAttribute.RadioType, _radioType };
                        Send(stream, XnlOpCode.DataMessage, address, 0, status.ToBytes());
                        break;
                    case XnlOpCode.DataMessage:
                        XcmpMessage message = XcmpMessage.FromBytes(packet.Payload);
                        if (message is XcmpShutDownRequest)
                        {
                            lock (_lock)
                            {
                                Shutdowns++;
                            }
                            Console.WriteLine("radio {0}: shutting down", _ip);
                            return;
                        }
                        XcmpMessage answer = Answer(message, ref sessions);
                        if (answer != null)
                        {
                            // Replies carry their request's transaction id, broadcasts 0.
                            Send(stream, XnlOpCode.DataMessage, address, answer is XcmpDataBroadcast ? (ushort)0 : packet.TransactionId, answer.ToBytes());
                        }
                        break;
                }
            }
        }

        private static void Send(NetworkStream stream, XnlOpCode opCode, ushort destination, ushort transactionId, byte[] payload)
        {
            XnlPacket packet = new XnlPacket();
            packet.OpCode = opCode;
            packet.Destination = destination;
            packet.Source = RADIO_ADDRESS;
            packet.TransactionId = transactionId;
            packet.Payload = payload;
            packet.Write(stream);
        }

        private XcmpMessage Answer(XcmpMessage message, ref byte sessions)
        {
            if (message is XcmpRadioStatusRequest)
            {
                XcmpRadioStatusReply reply = new XcmpRadioStatusReply();
                reply.Condition = ((XcmpRadioStatusRequest)message).Condition;
                reply.Result = ResultCodes.Ok;
                if (reply.Condition == StatusCondition.RadioId)
                {
                    reply.RadioID = _id;
                }
                else if (reply.Condition == StatusCondition.SerialNumber)
                {
                    reply.SerialNumber = _serial;
                }
                else
                {
                    reply.Result = ResultCodes.Failure;
                }
                return reply;
            }

            if (message is XcmpVersionInfoRequest)
            {
                VerInfoDeviceType type = ((XcmpVersionInfoRequest)message).InfoType;
                string value = type == VerInfoDeviceType.Radio ? _radioFw : !_gob ? null : type == VerInfoDeviceType.GOBI2C3 ? _gobHw : _gobFw;
                XcmpVersionInfoReply reply = new XcmpVersionInfoReply();
                reply.Result = value != null ? ResultCodes.Ok : ResultCodes.Failure;
                reply.Value = value;
                return reply;
            }

            if (message is XcmpDataRequest)
            {
                XcmpDataRequest request = (XcmpDataRequest)message;
                XcmpDataReply reply = new XcmpDataReply();
                // Session replies are their request plus 0x10; flash access replies keep the function.
                reply.Function = request.Function < DataTransferFunction.FlashCAccessOpen ? request.Function + 0x10 : request.Function;
                reply.Result = _gob ? ResultCodes.Ok : ResultCodes.Failure;
                bool opens = request.Function == DataTransferFunction.FlashCAccessOpen || request.Function == DataTransferFunction.DataSessionStartRequest;
                reply.SessionID = opens ? ++sessions : request.SessionID;
                if (request.Function == DataTransferFunction.SingleDataUnitRequest && request.Data.Length > 0)
                {
                    bool passes = request.Data[0] == (byte)SelfTestType.Accelerometer ? _accelerometerPasses : _serialFlashPasses;
                    reply.Result = _gob && passes ? ResultCodes.Ok : ResultCodes.Failure;
                }
                return reply;
            }

            if (message is XcmpDataBroadcast)
            {
                return AnswerBroadcast((XcmpDataBroadcast)message);
            }

            if (message is XcmpDevMgmtRequest)
            {
                XcmpDevMgmtRequest request = (XcmpDevMgmtRequest)message;
                lock (_lock)
                {
                    if (request.Function == GobFunction.GobReset)
                    {
                        GobResets++;
                    }
                    else if (request.Function == GobFunction.ForceBootMode)
                    {
                        ActiveApp = StartVectorAddress.GobBootLoader;
                    }
                }
                Console.WriteLine("radio {0}: {1} {2}", _ip, request.DevType, request.Function);
                XcmpDevMgmtReply reply = new XcmpDevMgmtReply();
                reply.Result = _gob ? ResultCodes.Ok : ResultCodes.Failure;
                reply.Function = request.Function;
                return reply;
            }

            return null;
        }

        private XcmpDataBroadcast AnswerBroadcast(XcmpDataBroadcast broadcast)
        {
            byte[] payload = broadcast.DataPayload.Payload;
            if (!_gob || payload.Length == 0)
            {
                return null;
            }

            byte[] answer;
            switch ((GobFlashMessageType)payload[0])
            {
                case GobFlashMessageType.GetActiveApp:
                    answer = new byte[] { (byte)GobFlashMessageType.GetActiveApp, (byte)(ActiveApp == StartVectorAddress.GobBootLoader ? 0x01 : 0x02) };
                    break;
                case GobFlashMessageType.HexData:
                    lock (_lock)
                    {
                        foreach (string record in Encoding.UTF8.GetString(payload, 1, payload.Length - 1).Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            HexLines.Add(":" + record);
                        }
                    }
                    answer = new byte[] { (byte)(_acceptsHex ? GobFlashMessageType.HexDataResult : GobFlashMessageType.HexDataAck) };
                    break;
                case GobFlashMessageType.ResetToApp:
                    byte[] vector = new byte[] { payload[1], payload[2], payload[3], payload[4] };
                    lock (_lock)
                    {
                        ActiveApp = (StartVectorAddress)BitConverter.ToUInt32(Util.ReverseBytes((byte[])vector.Clone()), 0);
                    }
                    Console.WriteLine("radio {0}: start vector {1:X8}", _ip, (uint)ActiveApp);
                    answer = new byte[] { (byte)GobFlashMessageType.SetStartVector, vector[0], vector[1], vector[2], vector[3] };
                    break;
                case GobFlashMessageType.BeginFactoryTest:
                    // Test 1 is the serial flash, test 2 the accelerometer; 0 means passed.
                    answer = new byte[] { FACTORY_TEST_RESULTS, 0x01, (byte)(_serialFlashPasses ? 0 : 1), 0x02, (byte)(_accelerometerPasses ? 0 : 1) };
                    break;
                default:
                    return null;
            }

            XcmpDataBroadcast reply = new XcmpDataBroadcast();
            reply.State = DataSessionState.Running;
            reply.DataPayload.SessionID = broadcast.DataPayload.SessionID;
            reply.DataPayload.Payload = answer;
            return reply;
        }
    }
}
