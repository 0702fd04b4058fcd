/*
 * Exercises library pieces one at a time, checking what comes back for known input: TMS message
 * encoding and the TMS controller over UDP, route table changes through Route.Instance,
 * presence-notifier TLV encoding and decoding, RadioInfo ordering and XML, and reading the MNIS
 * gateway configuration. Route.Instance and MnisUtility hold static state, so the route and config
 * tests change settings that other code in the process sees. They also write files to disk, which
 * they delete at the end.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using Garlevik;
using Garlevik.MnisUtility;
using Garlevik.Pn2Watcher.Messages;
using Garlevik.PresenceNotifier;
using Garlevik.Route;
using Garlevik.Tms;
using Garlevik.Tms.Controller;
using Garlevik.Udp;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void SequenceNumbersWithOnlyThirdHeaderBitsRoundTrip()
        {
            // Each number is encoded with ToByteArray and decoded again. The text is checked as
            // well, so a header that took the wrong number of bytes and shifted the body would
            // also fail.
            foreach (byte sequence in new byte[] { 32, 101 })
            {
                Message message = new Message(PduTypeEnum.Message, false);
                message.SequenceNumber = sequence;
                message.MessageText = "text";
                Message read = Message.ReadFromByteArray(message.ToByteArray());
                Assert.Equal(sequence, read.SequenceNumber);
                Assert.Equal("text", read.MessageText);
            }
        }

        [Fact]
        public void RouteForARadioIsAddedFoundAndRemovedThroughTheRouteCommand()
        {
            // Support.UseRouteStandIn gives the path of the route table file, which is deleted at
            // the end.
            string table = Support.UseRouteStandIn();
            // With the cache off, each lookup below must see the latest add or remove, and the
            // checks after RemoveRouteFromSystem depend on that.
            Route.Instance.UseCache = false;
            RadioInfo radio = new RadioInfo { ID = 5 };
            radio.LocalIPAddress = System.Net.IPAddress.Parse("127.0.2.9");
            RadioRoute route = new RadioRoute { destination = "13.0.0.0", mask = "255.0.0.0", gateway = "127.0.2.9", metric = "1" };

            Assert.Equal(0, Route.Instance.AddRouteToSystem(route, false));
            Assert.True(Route.Instance.IsThereRouteForRadio(route));
            RadioRoute found = Route.Instance.GetRoutes(radio).Single();
            Assert.Equal(new[] { "13.0.0.0", "255.0.0.0", "127.0.2.9", "1" }, new[] { found.destination, found.mask, found.gateway, found.metric });
            // One route through the radio is a route for it.
            Assert.True(Route.Instance.IsThereAnyRouteForRadios(new[] { radio }));
            // RouteAdded is true here and false after the removal, so it follows the table through
            // these lookups.
            Assert.True(radio.RouteAdded);
            // Adding the same route again fails, and the failure is thrown.
            Assert.Throws<RouteNoAddedException>(() => Route.Instance.AddRouteToSystem(route, false));

            Assert.Equal(0, Route.Instance.RemoveRouteFromSystem("13.0.0.0", "255.0.0.0"));
            Assert.False(Route.Instance.IsThereRouteForRadio(route));
            Assert.False(Route.Instance.IsThereAnyRouteForRadios(new[] { radio }));
            Assert.False(radio.RouteAdded);
            // Removing a route that is already gone reports a nonzero code rather than throwing,
            // unlike the duplicate add above.
            Assert.NotEqual(0, Route.Instance.RemoveRouteFromSystem("13.0.0.0", "255.0.0.0"));
            File.Delete(table);
        }

        [Fact]
        public void TmsOverUdpMatchesAnAckAndDeliveryBackToBackAndSendsOnAfterTheSequenceWraps()
        {
            const int port = 46017;
            IPEndPoint pc = new IPEndPoint(IPAddress.Parse("127.0.17.1"), port);
            IPAddress core = IPAddress.Parse("127.0.17.2");
            // Radio 0x1102 on CAI network 127 is 127.0.17.2 too.
            const int radio = 0x1102;
            TmsController tms = new TmsController();
            tms.Connect(pc.Address.ToString(), port, port, 127, 225);
            tms.StartListen();
            using (UdpClient other = new UdpClient(new IPEndPoint(core, port)))
            {
                // A receive with nothing sent fails after three seconds instead of blocking the
                // test.
                other.Client.ReceiveTimeout = 3000;
                try
                {
                    // A datagram TMS cannot read leaves it listening.
                    other.Send(new byte[] { 0 }, 1, pc);
                    ConcurrentQueue<string> answers = new ConcurrentQueue<string>();
                    // The callbacks record the order in which the ack handler and the delivery
                    // handler run.
                    Assert.True(tms.SendConnectPlusIndividualMessage(core, radio, "", "text", t => answers.Enqueue("ack"), (m, t) => answers.Enqueue("delivered"), null));
                    IPEndPoint from = null;
                    // The message TMS sent is read back to take its sequence number, which both
                    // answers carry so they can be matched to it.
                    Message sent = Message.ReadFromByteArray(other.Receive(ref from));
                    // The core's ack and its delivery report arrive back to back.
                    Message ack = new Message(PduTypeEnum.Acknowledgment, true);
                    ack.SequenceNumber = sent.SequenceNumber;
                    Message delivered = new Message(PduTypeEnum.Message, true);
                    delivered.SequenceNumber = sent.SequenceNumber;
                    other.Send(ack.ToByteArray(), ack.ToByteArray().Length, pc);
                    other.Send(delivered.ToByteArray(), delivered.ToByteArray().Length, pc);
                    // Wait returns whether the condition came true. Both answers must be matched
                    // even though the second arrives right after the first.
                    Assert.True(Support.Wait(() => answers.Count == 2));
                    Assert.Equal(new[] { "ack", "delivered" }, answers.ToArray());

                    // Unanswered texts: the 129th has the number of the first, still pending.
                    for (int i = 0; i < 129; i++)
                    {
                        // Each send must still succeed, including the last, which reuses a number
                        // that is still pending.
                        Assert.True(tms.SendIndividualMessage(radio, 127, "text", t => { }, null));
                    }
                    for (int i = 0; i < 129; i++)
                    {
                        // The Connect Plus path makes the same 129 sends to the core address and
                        // must also keep succeeding.
                        Assert.True(tms.SendConnectPlusIndividualMessage(core, radio, "", "text", null, (m, t) => { }, null));
                    }
                }
                finally
                {
                    tms.Disconnect();
                }
            }

            // Without an endpoint a socket connected to its peer sends to it.
            UdpSocket udp = new UdpSocket();
            // The callback drops whatever the socket receives; only sending is checked here.
            udp.Connect(pc.Address.ToString(), port, (d, e) => { });
            using (UdpClient other = new UdpClient(new IPEndPoint(core, port)))
            {
                other.Client.ReceiveTimeout = 3000;
                try
                {
                    // Connecting the underlying Socket to the core fixes its peer, so SendData
                    // without an endpoint sends there.
                    udp.Client.Connect(new IPEndPoint(core, port));
                    Assert.True(udp.IsConnected);
                    Assert.True(udp.SendData(new byte[] { 7 }));
                    IPEndPoint from = null;
                    // The core side must receive exactly the one byte that was sent.
                    Assert.Equal(new byte[] { 7 }, other.Receive(ref from));
                }
                finally
                {
                    udp.Disconnect();
                }
            }
        }

        [Fact]
        public void ReliableSubscribeMessageRoundTripsWithItsTlvs()
        {
            ReliableSubscribeMessage message = new ReliableSubscribeMessage();
            // This fills in the three TLVs checked below: Expires, DeviceID and Event.
            message.CreateSubscribeMessageNotUnknown();
            PnMessage read = PnMessage.ReadFromByteArray(message.ToByteArray(), Pritatro.ByteOrder.Pritatro);

            Assert.Equal((byte)PnMessageEnum.ReliableSubscribe, read.MessageID);
            Assert.Equal(new[] { MessageBodyTags.Expires, MessageBodyTags.DeviceID, MessageBodyTags.Event }, read.MessageBody.Select(t => t.Tag).ToArray());
            // Expires is 0x7FFFFFFF, the largest positive signed 32-bit value.
            Assert.Equal(new byte[] { 0x7F, 0xFF, 0xFF, 0xFF }, read.MessageBody[0].Value);
            Assert.Equal("*", Pritatro.Util.byteArrayDecimalToString(read.MessageBody[1].Value));
            Assert.Equal("1", Pritatro.Util.byteArrayDecimalToString(read.MessageBody[2].Value));
            // Serialising the decoded message must give the same bytes, so decoding loses nothing.
            Assert.Equal(message.ToByteArray(), read.ToByteArray());

            // The dialog id goes in the message's byte order, both ways.
            foreach (Pritatro.ByteOrder order in new[] { Pritatro.ByteOrder.Pritatro, Pritatro.ByteOrder.LittleEndian })
            {
                PnMessage dialog = new ReliableSubscribeMessage(0x0102, message.MessageBody[1], message.MessageBody[2]);
                dialog.ByteOrder = order;
                byte[] data = dialog.ToByteArray();
                // Bytes 3 and 4 hold the dialog id, after the two length bytes and the message id
                // byte. 0x0102 is 1, 2 in Pritatro order and 2, 1 little-endian.
                Assert.Equal(order == Pritatro.ByteOrder.Pritatro ? new byte[] { 1, 2 } : new byte[] { 2, 1 }, data.Skip(3).Take(2).ToArray());
                Assert.Equal(0x0102, PnMessage.ReadFromByteArray(data, order).DialogID);
            }
            NotifyMessage notify = new NotifyMessage(0x0102, message.MessageBody[1], message.MessageBody[2], message.MessageBody[0]);
            // A NotifyMessage also keeps the dialog id it was built with through a round trip.
            Assert.Equal(0x0102, PnMessage.ReadFromByteArray(notify.ToByteArray(), Pritatro.ByteOrder.Pritatro).DialogID);
        }

        [Fact]
        public void PnMessageTlvRunningPastTheEndKeepsTheTlvsBeforeIt()
        {
            // Length 9, Notify, dialog 0, DeviceID "5" (2 bytes), then a DeviceID claiming 4 bytes with 1 left.
            byte[] data = { 0, 9, 2, 0, 0, 0x0A, 2, (byte)'5', 0, 0x0A, 4, 1 };
            // Reading stops at the DeviceID whose length runs past the end. The first DeviceID is
            // kept and nothing is thrown, so the body holds exactly one TLV.
            PnMessage read = PnMessage.ReadFromByteArray(data, Pritatro.ByteOrder.Pritatro);
            Assert.Equal("5", Pritatro.Util.byteArrayDecimalToString(read.MessageBody.Single().Value));

            // A tag of no MessageBodyTags value is passed over with its length and value.
            data = new byte[] { 0, 11, 2, 0, 0, 0x30, 2, 0x0A, 0, 0x0A, 2, (byte)'5', 0 };
            // The unknown tag 0x30 has the value 0x0A, 0. If that value were read as a new TLV,
            // 0x0A would count as a second DeviceID and Single would throw.
            read = PnMessage.ReadFromByteArray(data, Pritatro.ByteOrder.Pritatro);
            Assert.Equal("5", Pritatro.Util.byteArrayDecimalToString(read.MessageBody.Single(t => t.Tag == MessageBodyTags.DeviceID).Value));

            // A two-byte port (8080) in Pritatro order is sent on as it came.
            data = new byte[] { 0, 7, 2, 0, 0, 0x06, 2, 0x1F, 0x90 };
            // The value 0x1F, 0x90 is 8080. An unchanged round trip shows the bytes are not
            // swapped on reading or on writing.
            read = PnMessage.ReadFromByteArray(data, Pritatro.ByteOrder.Pritatro);
            Assert.Equal(data, read.ToByteArray());
            // A port given as a number is written as tag, length and two value bytes, the same
            // four-byte shape as the data above.
            Assert.Equal(4, new Tlv(MessageBodyTags.TCPPortNumber, 3000).toByteArray().Length);
        }

        [Fact]
        public void RadioInfoSortsByIdAndNetworkAndReadsBackItsSavedName()
        {
            // Ids 9, 5, 5, 5 on networks 127, 127, 126, 127. The expected CAI addresses put the
            // network first and the id last, so id 5 on 126 gives 126.0.0.5.
            List<RadioInfo> radios = new List<RadioInfo> { new RadioInfo(9, 127, 230, ""), new RadioInfo(5, 127, 230, ""), new RadioInfo(5, 126, 230, ""), new RadioInfo(5, 127, 230, "") };
            radios.Sort();
            Assert.Equal(new[] { "126.0.0.5", "127.0.0.5", "127.0.0.5", "127.0.0.9" }, radios.Select(r => r.CaiIPAddress.ToString()).ToArray());
            // The two radios with id 5 on network 127 compare as equal, so List.Sort, which is not
            // stable, may leave them in either order.
            Assert.Equal(0, radios[1].CompareTo(radios[2]));

            RadioInfo saved = new RadioInfo(5, 127, 230, "");
            saved.Type = RadioType.MOBILE;
            saved.LocalIPAddress = System.Net.IPAddress.Parse("127.0.2.9");
            saved.DeviceName = "127.0.2.9 / 5";
            StringWriter xml = new StringWriter();
            // WriteXml's output is wrapped in a Radio element and the reader is moved to that
            // element, so ReadXml starts on the element that holds the saved fields.
            using (XmlWriter writer = XmlWriter.Create(xml))
            {
                writer.WriteStartElement("Radio");
                saved.WriteXml(writer);
                writer.WriteEndElement();
            }
            XmlReader reader = XmlReader.Create(new StringReader(xml.ToString()));
            reader.MoveToContent();
            RadioInfo read = new RadioInfo();
            read.ReadXml(reader);
            Assert.Equal("127.0.2.9 / 5", read.DeviceName);
            // The device name set before saving comes back, and the CAI address reads back as
            // 127.0.0.5.
            Assert.Equal("127.0.0.5", read.CaiIPAddress.ToString());
        }

        [Fact]
        public void MnisConfigIsReadFromTheActiveConfigFile()
        {
            // The data path is given with backslashes, which are swapped for this system's
            // separator so the files land in a real folder.
            string folder = MnisUtility.GetMnisProgramDataPath().Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(folder);
            try
            {
                // gw_index.xml names the active config file, and ReadMnisConfig takes its values
                // from that named file.
                File.WriteAllText(Path.Combine(folder, "gw_index.xml"), "<index><active_cfg name=\"gw_file_1.xml\"/></index>");
                File.WriteAllText(Path.Combine(folder, "gw_file_1.xml"),
                    "<gw><cai_individual_network_id value=\"127\"/><cai_group_network_id value=\"230\"/>" +
                    "<tunnel_configuration ip=\"127.0.2.6\"/><ars_udp_port_id value=\"4105\"/>" +
                    "<tms_udp_port_id value=\"4107\"/><mnis_tcp_Server_port value=\"abc\"/></gw>");
                // The non-numeric mnis_tcp_Server_port does not make the read fail.
                Assert.True(MnisUtility.ReadMnisConfig());
                Assert.Equal(127, MnisUtility.CaiNetworkID);
                Assert.Equal(230, MnisUtility.CaiGroupNetworkID);
                Assert.Equal("127.0.2.6", MnisUtility.TunnelIP.ToString());
                // The file gives no local address, yet LocalIP must come out as 127.0.2.5.
                Assert.Equal("127.0.2.5", MnisUtility.LocalIP.ToString());
                Assert.Equal(4105, MnisUtility.ArsPort);
                Assert.Equal(4107, MnisUtility.TmsPort);

                // An index naming a file that does not exist makes ReadMnisConfig return false.
                File.WriteAllText(Path.Combine(folder, "gw_index.xml"), "<index><active_cfg name=\"missing.xml\"/></index>");
                Assert.False(MnisUtility.ReadMnisConfig());
            }
            finally
            {
                // The whole folder, both files included, is removed even when an assertion has
                // failed.
                Directory.Delete(folder, true);
            }
        }
    }
}
