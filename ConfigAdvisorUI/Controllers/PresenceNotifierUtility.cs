/*
 * Wraps the shared Pn2Watcher behind a single process-wide instance and forwards its errors to
 * OnError. Connecting subscribes for notifications and raises OnConnect. Reconnect disconnects,
 * waits briefly and connects again. Each Notify message for a radio-on event adds that radio to
 * RadioController, sends it the service availability text and raises OnMessageReceived with the
 * radio ID.
 */
using System;
using Garlevik;
using Garlevik.Pn2Watcher;
using Garlevik.PresenceNotifier;
using ConfigAdvisorUI.Properties;
using System.Net;
using System.Drawing;
using Garlevik.Pn2Watcher.Messages;
using Pritatro;

namespace ConfigAdvisorUI.Controllers
{
    public class PresenceNotifierUtility
    {
        #region Delegates

        public delegate void DefaultDelegate();
        public delegate void MessageReceivedDelegate(String radioID, Color color);
        public delegate void ErrorDelegate(Object obj);

        #endregion Delegates

        #region Events

        public event MessageReceivedDelegate OnMessageReceived;
        public event DefaultDelegate OnConnect;
        public event DefaultDelegate OnDisconnect;
        public event ErrorDelegate OnError;

        #endregion Events

        #region Attributes

        /// <summary>
        /// The instance is built on first use of the type, and its private constructor hooks the
        /// watcher events. Because that constructor runs only once, the handlers are attached only
        /// once.
        /// </summary>
        private static PresenceNotifierUtility _instance = new PresenceNotifierUtility();

        public static PresenceNotifierUtility Instance
        {
            get { return _instance; }
        }

        #endregion Attributes

        #region Constructor

        private PresenceNotifierUtility()
        {
            Pn2Watcher.Instance.OnError += new Garlevik.PresenceNotifier.ErrorDelegate(Pn_OnError);
            Pn2Watcher.Instance.OnMessageReceived += new ReceiveMessageDelegate(Pn_OnMessageReceived);
        }

        #endregion Constructor

        #region Methods

        public Boolean IsConnected
        {
            get { return Pn2Watcher.Instance.Connected; }
        }

        /// <summary>
        /// Both the subscribe message and OnConnect sit inside the subscriber check. With no
        /// OnConnect handler, the watcher connects but no subscribe message is sent.
        /// </summary>
        public void Connect(IPAddress ip, Int32 port)
        {
            Pn2Watcher.Instance.Connect(ip, port);
            if (OnConnect != null)
            {
                SendSubscribeMessageNotUnknown();
                OnConnect();
            }
        }

        /// <summary>
        /// OnDisconnect is raised even when the watcher was not connected.
        /// </summary>
        public void Disconnect()
        {
            if (Pn2Watcher.Instance.Connected)
            {
                Pn2Watcher.Instance.Disconnect();
            }
            if (OnDisconnect != null)
            {
                OnDisconnect();
            }
        }

        public void Reconnect(IPAddress ip, Int32 port)
        {
            Disconnect();

            // Need this to close our sockets
            System.Threading.Thread.Sleep(20);

            // If the watcher still reports a connection after the pause, this throws the resource
            // error message instead of connecting.
            if (!IsConnected)
            {
                Connect(ip, port);
            }
            else
            {
                throw new Exception(Resources.ERROR_PN_CONN_UTILITY);
            }
        }

        public void SendSubscribeMessageNotUnknown()
        {
            if (Pn2Watcher.Instance != null)
            {
                ReliableSubscribeMessage message = new ReliableSubscribeMessage();
                message.CreateSubscribeMessageNotUnknown();
                Pn2Watcher.Instance.Send(message);
            }
        }

        /// <summary>
        /// Only Notify messages are handled; any other message ID falls through and is ignored.
        /// </summary>
        private void Pn_OnMessageReceived(PnMessage message)
        {
            switch (message.MessageID)
            {
                case (Int32)PnMessageEnum.Notify:
                    String srcId = String.Empty;
                    Boolean hasSmartPowerFeature = false;
                    // No tag changes this value, so listeners always receive Black.
                    Color color = Color.Black;

                    // Tags are read in order. An event type other than radio-on returns at once,
                    // so any later tags are skipped and no radio is added.
                    foreach (Tlv tlv in message.MessageBody)
                    {
                        switch (tlv.Tag)
                        {
                            case MessageBodyTags.EVENT_TYPE_TAG:
                                // We're only interested if it's an ET_RADIO_STATE_ON event
                                if (Byte.Parse(Util.byteArrayDecimalToString(tlv.Value)) != (Int32)EventType.ET_RADIO_STATE_ON)
                                {
                                    return;
                                }
                                break;
                            case MessageBodyTags.SOURCE_IP_TAG:
                                srcId = Util.byteArrayDecimalToString(tlv.Value);
                                break;
                            case MessageBodyTags.PAYLOAD_TAG:
                                if (tlv.Length > 0)
                                {
                                    // Only the first payload byte is checked: 0x01 means smart
                                    // power, while any other value or an empty payload leaves it
                                    // false.
                                    hasSmartPowerFeature = (tlv.Value[0] == 0x01);
                                }
                                break;
                        }
                    }

                    // A radio is added only when a source tag gave a non-blank ID. That ID must
                    // also parse as Int32 for the next call, so for example "1234" is sent to
                    // radio 1234.
                    if (!String.IsNullOrEmpty(srcId.Trim()))
                    {
                        RadioController.Instance.AddRadio(srcId, RadioType.Garlevik, hasSmartPowerFeature);

                        // Send message to the radio to inform on the service availability
                        TextUtility.Instance.SendServiceAvailabilityMessagesToRadio(Int32.Parse(srcId));

                        // Update list with found radio
                        if (OnMessageReceived != null)
                        {
                            OnMessageReceived(srcId, color);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Passes watcher errors unchanged to OnError subscribers; with no subscriber, the error is
        /// dropped.
        /// </summary>
        private void Pn_OnError(Object obj)
        {
            if (OnError != null)
            {
                OnError(obj);
            }
        }

        #endregion Methods
    }
}
