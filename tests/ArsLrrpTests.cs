using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Garlevik.Ars;
using Garlevik.Ars.Controller;
using Garlevik.Lrrp;
using Stubs;
using Xunit;

namespace Tests
{
    public class ArsLrrpTests
    {
        const string Pc = "127.0.4.1";
        const int ArsPort = 4005, LrrpPort = 4001;

        /// <summary>
        /// A field radio stand-in on ip, not started; options are name/value pairs.
        /// </summary>
        static FieldRadio Radio(string ip, params string[] pairs)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                options["--" + pairs[i]] = pairs[i + 1];
            }
            return new FieldRadio(IPAddress.Parse(ip), options);
        }

        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 60 && !done(); i++)
            {
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void ArsControllerAcksARegisteringRadio()
        {
            ArsController ars = new ArsController();
            // As ArsUtility does on a registration.
            ars.OnMessageReceived += (m, from) => { if (m.PduType == ArsPduTypeEnum.Request) ars.SendAck(from); };
            FieldRadio radio = Radio("127.0.4.2", "pc", Pc, "register", "");
            ConcurrentQueue<string> reports = new ConcurrentQueue<string>();
            radio.OnReport += reports.Enqueue;
            Assert.True(ars.Connect(Pc, ArsPort));
            try
            {
                radio.Start();
                WaitFor(() => reports.Count == 3);
                Assert.Contains("ARS registration acknowledged by 127.0.4.1", reports);
            }
            finally
            {
                radio.Stop();
                ars.Disconnect();
            }
        }

        [Fact]
        public void RangeQueryGetsTheAnsweringRadiosWithTheirCsbkAndNothingFromASilentId()
        {
            ArsController ars = new ArsController();
            ConcurrentDictionary<IPAddress, bool> answers = new ConcurrentDictionary<IPAddress, bool>();
            ars.OnMessageReceived += (m, from) => { if (m.PduType == ArsPduTypeEnum.Response) answers[from.Address] = m.CsbkEnabled; };
            ars.OnError += e => answers[IPAddress.Any] = false;
            FieldRadio[] radios = { Radio("127.0.4.5", "csbk", ""), Radio("127.0.4.7") };
            Assert.True(ars.Connect(Pc, ArsPort));
            try
            {
                Array.ForEach(radios, r => r.Start());
                // Radios 0x000405-0x000407 on CAI network 127; nothing listens on 127.0.4.6.
                for (int id = 0x0405; id <= 0x0407; id++)
                {
                    ars.SendQuery(id, 127);
                }
                WaitFor(() => answers.Count >= 2);
                Thread.Sleep(200);
                Assert.Equal(2, answers.Count);
                Assert.True(answers[IPAddress.Parse("127.0.4.5")]);
                Assert.False(answers[IPAddress.Parse("127.0.4.7")]);
            }
            finally
            {
                Array.ForEach(radios, r => r.Stop());
                ars.Disconnect();
            }
        }

        [Fact]
        public void ArsFailuresGoToOnErrorAndAShortDatagramLeavesItListening()
        {
            ArsController ars = new ArsController();
            ConcurrentQueue<object> errors = new ConcurrentQueue<object>();
            ars.OnError += errors.Enqueue;
            ArsMessage answer = null;
            ars.OnMessageReceived += (m, from) => answer = m;
            ars.Disconnect();
            // No local radio address: no socket, and the queries report instead of throwing.
            Assert.False(ars.Connect("", ArsPort));
            ars.SendQuery(0x0408, 127);
            Assert.Single(errors);

            FieldRadio radio = Radio("127.0.4.8");
            Assert.True(ars.Connect(Pc, ArsPort));
            try
            {
                radio.Start();
                using (UdpClient other = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.4.9"), ArsPort)))
                {
                    other.Send(new byte[] { 0 }, 1, new IPEndPoint(IPAddress.Parse(Pc), ArsPort));
                }
                WaitFor(() => errors.Count == 2);
                ars.SendQuery(0x0408, 127);
                WaitFor(() => answer != null);
                Assert.Equal(2, errors.Count);
                Assert.Equal(ArsPduTypeEnum.Response, answer.PduType);
            }
            finally
            {
                radio.Stop();
                ars.Disconnect();
            }
        }

        [Fact]
        public void LocationRequestComesBackWithTheRadiosPosition()
        {
            LrrpController lrrp = new LrrpController();
            LrrpMessage response = null;
            lrrp.OnResponse += m => response = m;
            FieldRadio radio = Radio("127.0.4.10", "latitude", "55.6761", "longitude", "-12.5683", "confidence", "25");
            lrrp.Connect(Pc, LrrpPort);
            try
            {
                radio.Start();
                ushort id = lrrp.SendRequest(IPAddress.Parse("127.0.4.10"), true);
                WaitFor(() => response != null);
                Assert.Equal(id, response.RequestId);
                Assert.Equal((ushort)LrrpResultEnum.Success, response.ResultCode);
                Assert.Equal(55.6761, response.Latitude);
                Assert.Equal(-12.5683, response.Longitude);
                Assert.Equal(25, response.LevelOfConfidence);
            }
            finally
            {
                radio.Stop();
                lrrp.Disconnect();
            }
        }

        [Theory]
        [InlineData("insufficient-gps", LrrpResultEnum.InsufficientGps)]
        [InlineData("7", (LrrpResultEnum)7)]
        public void LocationRequestThroughXrcComesBackWithTheRadiosResult(string result, LrrpResultEnum expected)
        {
            LrrpController lrrp = new LrrpController();
            LrrpMessage response = null;
            lrrp.OnResponse += m => response = m;
            FieldRadio xrc = Radio("127.0.4.20", "xrc", "1029", "lrrp-result", result);
            lrrp.Connect(Pc, LrrpPort);
            try
            {
                xrc.Start();
                ushort id = lrrp.SendConnectPlusRequest(IPAddress.Parse("127.0.4.20"), 1029);
                WaitFor(() => response != null);
                Assert.Equal(id, response.RequestId);
                Assert.Equal(expected, (LrrpResultEnum)response.ResultCode);
            }
            finally
            {
                xrc.Stop();
                lrrp.Disconnect();
            }
        }
    }
}
