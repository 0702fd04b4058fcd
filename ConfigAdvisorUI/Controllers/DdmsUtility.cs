/*
 * Wraps the shared client singleton as one instance of its own that connects and disconnects,
 * sends a subscribe request, and re-raises client errors and mobility updates as events. Mobility
 * updates are read tag by tag to get a radio ID, a display colour and an OB-capability flag. Each
 * update with a radio ID is registered with the radio controller before subscribers are notified.
 */
using System;
using System.Net;
using System.Threading;

namespace ConfigAdvisorUI.Controllers
{
    using System.Drawing;
    using ConfigAdvisorUI.Properties;

    public class DdmsUtility
    {
        public event MessageReceivedDelegate OnMessageReceived;
        public event DefaultDelegate OnConnect;
        public event DefaultDelegate OnDisconnect;
        public event ErrorDelegate OnError;

        public static DdmsUtility Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Runs once, from the static field initializer, so the client handlers are attached a
        /// single time for the life of the process.
        /// </summary>
        private DdmsUtility()
        {
            Garlevik.Ddms.DdmsClient.Instance.OnError += new Garlevik.PresenceNotifier.ErrorDelegate(this.Ddms_OnError);
            Garlevik.Ddms.DdmsClient.Instance.OnMessageReceived += new Garlevik.PresenceNotifier.ReceiveMessageDelegate(Ddms_OnMessageReceived);
        }

        public bool IsConnected
        {
            get
            {
                return Garlevik.Ddms.DdmsClient.Instance.Connected;
            }
        }

        /// <summary>
        /// OnConnect is raised as soon as the client call returns, with the port read from the
        /// settings controller.
        /// </summary>
        public void Connect(IPAddress ip)
        {
            Garlevik.Ddms.DdmsClient.Instance.Connect(ip, SettingsController.Instance.DdmsPort);

            if (OnConnect != null) OnConnect();
        }

        public void Disconnect()
        {
            if (Garlevik.Ddms.DdmsClient.Instance.Connected)
            {
                Garlevik.Ddms.DdmsClient.Instance.Disconnect();
            }

            // Raised even when the client was already disconnected.
            if (OnDisconnect != null) OnDisconnect();
        }

        /// <summary>
        /// After a 20 ms pause, it connects only if the client reports it is disconnected;
        /// otherwise it throws with the resource error text.
        /// </summary>
        public void Reconnect(IPAddress ip)
        {
            Disconnect();
            Thread.Sleep(20);

            if (!IsConnected)
            {
                Connect(ip);
            }
            else
            {
                throw new System.Exception(Resources.ERROR_DDMS_CONN_UTILITY);
            }
        }

        public void SendSubscribeMessageNotUnknown()
        {
            if (Garlevik.Ddms.DdmsClient.Instance != null)
            {
                Garlevik.Ddms.Messages.SubscribeV2Message message = new Garlevik.Ddms.Messages.SubscribeV2Message();
                message.CreateSubscribeMessageNotUnknown();
                Garlevik.Ddms.DdmsClient.Instance.Send(message);
            }
        }

        private void Ddms_OnMessageReceived(Garlevik.PresenceNotifier.PnMessage message)
        {
            // All other message IDs are ignored.
            if (message.MessageID == (byte) Garlevik.PresenceNotifier.PnMessageEnum.UpdateMobility)
            {
                string radioID = string.Empty;
                bool isCapableOfOB = false;
                Color color = Color.Black;

                foreach (Garlevik.PresenceNotifier.Tlv tlv in message.MessageBody)
                {
                    if (tlv.Tag == Garlevik.PresenceNotifier.MessageBodyTags.Type)
                    {
                        // The tag value is parsed as decimal text into a byte, which throws for
                        // text that is not a number or is above 255; any type other than MOBILE
                        // turns the colour gray.
                        if (byte.Parse(Pritatro.Util.byteArrayDecimalToString(tlv.Value)) != (byte)Garlevik.RadioType.MOBILE)
                            color = Color.Gray;
                    }

                    if (tlv.Tag == Garlevik.PresenceNotifier.MessageBodyTags.RadioID)
                        radioID = Pritatro.Util.byteArrayDecimalToString(tlv.Value);

                    // Zero-length values are skipped; a later tag overwrites an earlier one.
                    if (tlv.Tag == Garlevik.PresenceNotifier.MessageBodyTags.OBCapability && tlv.Length > 0)
                        isCapableOfOB = tlv.Value[0] == 0x01;
                }

                // Updates with a blank or whitespace-only radio ID are dropped before registration
                // or notification.
                if (string.IsNullOrEmpty(radioID.Trim())) return;

                // Always registered as xmlSingleControlUnit, whatever the reported type.
                RadioController.Instance.AddRadio(radioID, Garlevik.RadioType.xmlSingleControlUnit, isCapableOfOB);

                if (OnMessageReceived != null)
                    OnMessageReceived(radioID, color);
            }
        }

        public delegate void DefaultDelegate();
        public delegate void ErrorDelegate(object obj);
        public delegate void MessageReceivedDelegate(string radioID, Color color);

        private static DdmsUtility _instance = new DdmsUtility();

        private void Ddms_OnError(object obj)
        {
            if (OnError != null) OnError(obj);
        }
    }
}
