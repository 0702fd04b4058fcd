using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Garlevik.Ars;
using Garlevik.Ars.Controller;
using Stubs;
using Xunit;

namespace Tests
{
    public class ArsLrrpTests
    {
        [Fact]
        public void ArsFailuresGoToOnErrorAndAShortDatagramLeavesItListening()
        {
            const string pc = "127.0.4.1";
            ArsController ars = new ArsController();
            ConcurrentQueue<object> errors = new ConcurrentQueue<object>();
            ars.OnError += errors.Enqueue;
            ArsMessage answer = null;
            ars.OnMessageReceived += (m, from) => answer = m;
            ars.Disconnect();
            // No local radio address: no socket, and the queries report instead of throwing.
            Assert.False(ars.Connect("", Advisor.ArsPort));
            ars.SendQuery(0x0408, 127);
            Assert.Single(errors);

            FieldRadio radio = Support.FieldRadioAt("127.0.4.8");
            Assert.True(ars.Connect(pc, Advisor.ArsPort));
            try
            {
                radio.Start();
                using (UdpClient other = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.4.9"), Advisor.ArsPort)))
                {
                    other.Send(new byte[] { 0 }, 1, new IPEndPoint(IPAddress.Parse(pc), Advisor.ArsPort));
                }
                Support.Wait(() => errors.Count == 2);
                ars.SendQuery(0x0408, 127);
                Support.Wait(() => answer != null);
                // The answered query adds no third error.
                Assert.Equal(2, errors.Count);
                Assert.Equal(ArsPduTypeEnum.Response, answer.PduType);
            }
            finally
            {
                radio.Stop();
                ars.Disconnect();
            }
        }
    }
}
