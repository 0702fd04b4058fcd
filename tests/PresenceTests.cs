using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Garlevik.Ddms;
using Garlevik.Ddms.Messages;
using Garlevik.Mnis.Controller;
using Garlevik.Pn2Watcher;
using Garlevik.Pn2Watcher.Messages;
using Garlevik.PresenceNotifier;
using Garlevik.PresenceNotifier.Messages;
using Pritatro;
using Stubs;
using Xunit;

namespace Tests
{
    public class PresenceTests
    {
        private static bool Wait(Func<bool> condition)
        {
            for (int i = 0; i < 60 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            return condition();
        }

        private static Dictionary<string, string> Options(string port, string radios, string name, string value)
        {
            return new Dictionary<string, string> { { "port", port }, { "radios", radios }, { name, value } };
        }

        private static string Text(PnMessage message, MessageBodyTags tag)
        {
            return Util.byteArrayDecimalToString(message.MessageBody.First(t => t.Tag == tag).Value);
        }

        [Fact]
        public void DdmsClientSubscribesAndReceivesAnAnnouncementPerRadio()
        {
            DdmsServer server = new DdmsServer(IPAddress.Parse("127.0.5.1"), Options("3000", "5,70000", "capability", "1"));
            List<PnMessage> received = new List<PnMessage>();
            ReceiveMessageDelegate handler = m => { lock (received) received.Add(m); };
            server.Start();
            DdmsClient.Instance.OnMessageReceived += handler;
            try
            {
                DdmsClient.Instance.Connect(IPAddress.Parse("127.0.5.1"), 3000);
                Assert.True(DdmsClient.Instance.Connected);
                SubscribeV2Message subscribe = new SubscribeV2Message();
                subscribe.CreateSubscribeMessageNotUnknown();
                DdmsClient.Instance.Send(subscribe);

                Assert.True(Wait(() => received.Count == 2));
                Assert.All(received, m => Assert.Equal((byte)PnMessageEnum.UpdateMobility, m.MessageID));
                Assert.Equal(new[] { "5", "70000" }, received.Select(m => Text(m, MessageBodyTags.RadioID)).ToArray());
                Assert.Equal("1", Text(received[0], MessageBodyTags.Type));
                Assert.Equal(0x01, received[0].MessageBody.First(t => t.Tag == MessageBodyTags.OBCapability).Value[0]);
            }
            finally
            {
                DdmsClient.Instance.OnMessageReceived -= handler;
                DdmsClient.Instance.Disconnect();
                server.Stop();
            }
        }

        [Fact]
        public void Pn2WatcherSubscribesAndReceivesRadioOnNotifiesAndItsDisconnectIsNoError()
        {
            XrcServer server = new XrcServer(IPAddress.Parse("127.0.5.2"), Options("4005", "7,8", "smartpower", "1"));
            List<PnMessage> received = new List<PnMessage>();
            object error = null;
            ReceiveMessageDelegate handler = m => { lock (received) received.Add(m); };
            ErrorDelegate onError = e => error = e;
            server.Start();
            Pn2Watcher.Instance.OnMessageReceived += handler;
            Pn2Watcher.Instance.OnError += onError;
            try
            {
                Pn2Watcher.Instance.Connect(IPAddress.Parse("127.0.5.2"), 4005);
                ReliableSubscribeMessage subscribe = new ReliableSubscribeMessage();
                subscribe.CreateSubscribeMessageNotUnknown();
                Pn2Watcher.Instance.Send(subscribe);

                Assert.True(Wait(() => received.Count == 2));
                Assert.All(received, m => Assert.Equal((byte)PnMessageEnum.Notify, m.MessageID));
                Assert.Equal(new[] { "7", "8" }, received.Select(m => Text(m, MessageBodyTags.SOURCE_IP_TAG)).ToArray());
                Assert.Equal(((int)EventType.ET_RADIO_STATE_ON).ToString(), Text(received[1], MessageBodyTags.EVENT_TYPE_TAG));
                Assert.Equal(0x01, received[1].MessageBody.First(t => t.Tag == MessageBodyTags.PAYLOAD_TAG).Value[0]);

                Pn2Watcher.Instance.Disconnect();
                Thread.Sleep(200);
                Assert.False(Pn2Watcher.Instance.Connected);
                Assert.Null(error);
            }
            finally
            {
                Pn2Watcher.Instance.OnMessageReceived -= handler;
                Pn2Watcher.Instance.OnError -= onError;
                Pn2Watcher.Instance.Disconnect();
                server.Stop();
            }
        }

        [Fact]
        public void ConnectingWhereNothingListensThrows()
        {
            Assert.ThrowsAny<SocketException>(() => DdmsClient.Instance.Connect(IPAddress.Parse("127.0.5.3"), 3000));
            Assert.False(DdmsClient.Instance.Connected);
            Assert.ThrowsAny<SocketException>(() => MnisController.Instance.Connect("127.0.5.3", 5000));
            Assert.False(MnisController.Instance.IsConnected);
        }

        [Fact]
        public void PingIsAnsweredWithPongAndADroppedServerRaisesOnError()
        {
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.5.4"), 0);
            listener.Start();
            object error = null;
            ErrorDelegate onError = e => error = e;
            Pn2Watcher.Instance.OnError += onError;
            try
            {
                Pn2Watcher.Instance.Connect(IPAddress.Parse("127.0.5.4"), ((IPEndPoint)listener.LocalEndpoint).Port);
                using (TcpClient server = listener.AcceptTcpClient())
                {
                    server.ReceiveTimeout = 3000;
                    byte[] ping = new HeartbeatMessage(HeartbeatEnum.PING).ToByteArray();
                    server.GetStream().Write(ping, 0, ping.Length);
                    byte[] pong = new System.IO.BinaryReader(server.GetStream()).ReadBytes(ping.Length);
                    Assert.Equal(HeartbeatEnum.PONG, new HeartbeatMessage(pong, ByteOrder.Pritatro).BodyTextAsEnum);
                }

                Assert.True(Wait(() => error != null));
                Assert.False(Pn2Watcher.Instance.Connected);
            }
            finally
            {
                Pn2Watcher.Instance.OnError -= onError;
                Pn2Watcher.Instance.Disconnect();
                listener.Stop();
            }
        }

        [Fact]
        public void MnisControllerConnectsAndDisconnects()
        {
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.5.5"), 0);
            listener.Start();
            try
            {
                MnisController.Instance.Connect("127.0.5.5", ((IPEndPoint)listener.LocalEndpoint).Port);
                Assert.True(MnisController.Instance.IsConnected);
                MnisController.Instance.Disconnect();
                Assert.False(MnisController.Instance.IsConnected);
            }
            finally
            {
                MnisController.Instance.Disconnect();
                listener.Stop();
            }
        }
    }
}
