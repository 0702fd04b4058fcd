using System;
using System.Net;
using System.Text;
using System.Threading;
using Garlevik;
using Garlevik.Tms;
using Garlevik.Tms.Controller;
using ConfigAdvisorUI.Properties;
using Pritatro;

namespace ConfigAdvisorUI.Controllers
{
    /// <summary>
    /// Singleton over one TmsController: texts to radios and groups, through XRC on Connect Plus,
    /// and the texts radios send. Events are raised on the socket's or the timer's thread.
    /// </summary>
    public class TextUtility
    {
        public delegate void NoParametersDelegate();
        public delegate void MessageArriveDelegate(string radioID, string subject, string msg);
        public delegate void RadioDelegate(RadioInfo radio);

        public event MessageArriveDelegate OnMessageArrive;
        public event NoParametersDelegate OnListenerStarted;
        public event NoParametersDelegate OnDisconnect;

        // An individual text: acknowledged (by the radio, or on Connect Plus by XRC), delivered
        // (Connect Plus only) or not answered within TmsTimeout seconds.
        public event RadioDelegate OnAck;
        public event RadioDelegate OnDelivered;
        public event RadioDelegate OnTimeout;
        public event TimerCountDelegate OnTimerTick;

        private static TextUtility _instance;
        private TmsController _tms;
        private Timer _timer;
        private int _ticks;
        private RadioInfo _radio;

        public static TextUtility Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TextUtility();
                }
                return _instance;
            }
        }

        public bool IsConnected
        {
            get { return _tms.Connected; }
        }

        private TextUtility()
        {
            _tms = new TmsController();
            _tms.OnMessageReceived += Tms_OnMessageReceived;
            _timer = new Timer(TimerCallback);
        }

        /// <summary>
        /// Binds TmsPort on the local radio's PC-side address or, without one (remote MNIS, XRC),
        /// on the address this machine uses toward the local radio's address.
        /// </summary>
        public void Connect()
        {
            try
            {
                RadioInfo local = RadioController.Instance.LocalRadio;
                IPAddress ip = IPAddress.Any;
                if (local != null && local.PeripheralIPAddress != null)
                {
                    ip = local.PeripheralIPAddress;
                }
                else if (local != null && local.LocalIPAddress != null)
                {
                    ip = Util.LocalAddressToward(local.LocalIPAddress, SettingsController.Instance.TmsPort);
                }
                _tms.Connect(ip.ToString(), SettingsController.Instance.TmsPort, SettingsController.Instance.TmsPort,
                    SettingsController.Instance.CaiNetwork, SettingsController.Instance.CaiGroupNetwork);
            }
            catch (Exception ex)
            {
                _tms.Disconnect();
                throw new Exception(Resources.ERROR_TMS_CONN_UTILITY, ex);
            }
        }

        /// <summary>
        /// Does nothing when not connected.
        /// </summary>
        public void StartListen()
        {
            if (_tms.Connected)
            {
                _tms.StartListen();
                if (OnListenerStarted != null)
                {
                    OnListenerStarted();
                }
            }
        }

        /// <summary>
        /// Also stops waiting for an answer. OnDisconnect is raised even when nothing was open.
        /// </summary>
        public void Disconnect()
        {
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
            _tms.Disconnect();
            _tms.ClearWaitingAckList();
            if (OnDisconnect != null)
            {
                OnDisconnect();
            }
        }

        public void Reconnect()
        {
            Disconnect();
            Thread.Sleep(20);
            if (!IsConnected)
            {
                Connect();
                StartListen();
            }
            else
            {
                throw new Exception(Resources.ERROR_TMS_CONN_ALREADY_ACTIVE);
            }
        }

        /// <summary>
        /// Sends msg to the radio asking for an acknowledgment; false when nothing was sent.
        /// </summary>
        public bool SendIndividualTextMessage(RadioInfo radio, string msg)
        {
            StartWaiting(radio);
            bool sent = _tms.SendIndividualMessage(radio.ID, SettingsController.Instance.CaiNetwork, msg, Tms_OnAck, radio);
            if (!sent)
            {
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            return sent;
        }

        /// <summary>
        /// Sends msg through XRC, which acknowledges it and then reports its delivery.
        /// </summary>
        public bool SendConnectPlusIndividualTextMessage(RadioInfo radio, string msg)
        {
            StartWaiting(radio);
            bool sent = _tms.SendConnectPlusIndividualMessage(XrcAddress, radio.ID, String.Empty, msg, Tms_OnXrcAck, Tms_OnDelivered, radio);
            if (!sent)
            {
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            return sent;
        }

        public bool SendGroupTextMessage(string msg, int group)
        {
            return _tms.SendGroupMessage(group, SettingsController.Instance.CaiGroupNetwork, msg);
        }

        public bool SendConnectPlusGroupTextMessage(string msg, int group)
        {
            return _tms.SendConnectPlusGroupMessage(XrcAddress, group, msg);
        }

        /// <summary>
        /// Tells a radio XRC found which services it can use; false without an XRC address.
        /// </summary>
        public bool SendServiceAvailabilityMessagesToRadio(int radioID)
        {
            IPAddress xrc;
            return IPAddress.TryParse(SettingsController.Instance.XRCIP, out xrc) && _tms.SendServiceAvailabilityMessage(xrc, radioID);
        }

        private IPAddress XrcAddress
        {
            get { return IPAddress.Parse(SettingsController.Instance.XRCIP); }
        }

        /// <summary>
        /// One text is awaited at a time: a new send replaces the radio and restarts the count.
        /// </summary>
        private void StartWaiting(RadioInfo radio)
        {
            _tms.ClearWaitingAckList();
            _radio = radio;
            _ticks = 0;
            _timer.Change(1000, 1000);
        }

        private void TimerCallback(object state)
        {
            _ticks++;
            if (OnTimerTick != null)
            {
                OnTimerTick(_ticks);
            }
            if (_ticks >= SettingsController.Instance.TmsTimeout)
            {
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
                _tms.ClearWaitingAckList();
                if (OnTimeout != null)
                {
                    OnTimeout(_radio);
                }
            }
        }

        private void Tms_OnAck(object tag)
        {
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
            Tms_OnXrcAck(tag);
        }

        /// <summary>
        /// On Connect Plus the acknowledgment is XRC's, and the wait goes on for the delivery.
        /// </summary>
        private void Tms_OnXrcAck(object tag)
        {
            if (OnAck != null)
            {
                OnAck((RadioInfo)tag);
            }
        }

        private void Tms_OnDelivered(Message msg, object tag)
        {
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
            if (OnDelivered != null)
            {
                OnDelivered((RadioInfo)tag);
            }
        }

        /// <summary>
        /// The sender is the radio ID before the first dot of the address (texts through XRC), or
        /// else the radio ID of the source address.
        /// </summary>
        private void Tms_OnMessageReceived(Message msg)
        {
            if (msg.PduType != PduTypeEnum.Message || msg.ControlMessage)
            {
                return;
            }
            string radioID;
            if (msg.Address != null && msg.Address.Length > 0)
            {
                radioID = Encoding.Unicode.GetString(msg.Address).Split('.')[0];
            }
            else
            {
                byte net;
                int id;
                Util.GetNetworkIDAndGarlevikID(msg.FromIPAddress, out net, out id);
                radioID = id.ToString();
            }
            if (OnMessageArrive != null)
            {
                OnMessageArrive(radioID, msg.MessageSubject, msg.MessageText);
            }
        }
    }
}
