using System;
using System.Net;
using System.Threading;
using Garlevik;
using Garlevik.Lrrp;
using Pritatro;

namespace ConfigAdvisorUI.Controllers
{
    /// <summary>
    /// Singleton over one LrrpController: asks one radio at a time for its location, directly or
    /// through XRC, and waits LrrpTimeout seconds for the answer. Events are raised on the socket's
    /// or the timer's thread.
    /// </summary>
    public class LrrpUtility
    {
        public event ResponseLrrpDelegate OnResponse;
        public event ErrorLrrpGPSDelegate OnInsufficientGps;
        public event ErrorLrrpDelegate OnError;
        public event ResponseLrrpDelegate OnTimeout;
        public event TimerCountDelegate OnTimerTick;

        private static LrrpUtility _instance;
        private LrrpController _lrrp;
        private Timer _timer;
        private int _ticks;
        private RadioInfo _radio;
        private bool _csbk;
        private IPAddress _xrc;
        /// <summary>
        /// ID of the request awaited; -1 when none is.
        /// </summary>
        private int _requestId = -1;

        public static LrrpUtility Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LrrpUtility();
                }
                return _instance;
            }
        }

        private LrrpUtility()
        {
            _lrrp = new LrrpController();
            _lrrp.OnResponse += Lrrp_OnResponse;
            _timer = new Timer(TimerCallback);
        }

        /// <summary>
        /// Binds LrrpPort on the local radio's PC-side address, or without one on the address this
        /// machine uses toward the local radio's address, for requests to radio.
        /// </summary>
        public void Connect(RadioInfo radio, bool csbk)
        {
            RadioInfo local = RadioController.Instance.LocalRadio;
            IPAddress ip = (local.PeripheralIPAddress != null) ? local.PeripheralIPAddress : Util.LocalAddressToward(local.LocalIPAddress, SettingsController.Instance.LrrpPort);
            Open(ip, radio);
            _csbk = csbk;
            _xrc = null;
        }

        /// <summary>
        /// Binds LrrpPort on the address this machine uses toward XRC, for requests to radio
        /// through XRC.
        /// </summary>
        public void XrcConnect(RadioInfo radio, string xrcIP)
        {
            _xrc = IPAddress.Parse(xrcIP);
            Open(Util.LocalAddressToward(_xrc, SettingsController.Instance.LrrpPort), radio);
        }

        /// <summary>
        /// The ID is kept under the lock the answer is checked under, so an answer faster than
        /// the send's return still matches.
        /// </summary>
        public void SendRequestLocation()
        {
            lock (this)
            {
                StartWaiting();
                _requestId = _lrrp.SendRequest(_radio.CaiIPAddress, _csbk);
            }
        }

        public void SendConnectPlusRequestLocation()
        {
            lock (this)
            {
                StartWaiting();
                _requestId = _lrrp.SendConnectPlusRequest(_xrc, _radio.ID);
            }
        }

        private void Open(IPAddress ip, RadioInfo radio)
        {
            StopWaiting();
            _lrrp.Connect(ip.ToString(), SettingsController.Instance.LrrpPort);
            _radio = radio;
        }

        private void StartWaiting()
        {
            _ticks = 0;
            _timer.Change(1000, 1000);
        }

        private void StopWaiting()
        {
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
            _requestId = -1;
        }

        private void TimerCallback(object state)
        {
            _ticks++;
            if (OnTimerTick != null)
            {
                OnTimerTick(_ticks);
            }
            if (_ticks >= SettingsController.Instance.LrrpTimeout)
            {
                StopWaiting();
                if (OnTimeout != null)
                {
                    OnTimeout(_radio);
                }
            }
        }

        /// <summary>
        /// Only the answer to the awaited request counts; a position is kept in the radio.
        /// </summary>
        private void Lrrp_OnResponse(LrrpMessage response)
        {
            lock (this)
            {
                if (response.PduType != LrrpPduTypeEnum.Response || response.RequestId != _requestId)
                {
                    return;
                }
                StopWaiting();
            }
            switch (response.ResultCode)
            {
                case (ushort)LrrpResultEnum.Success:
                    _radio.Latitude = response.Latitude;
                    _radio.Longitude = response.Longitude;
                    _radio.LevelOfConfidence = response.LevelOfConfidence;
                    if (OnResponse != null)
                    {
                        OnResponse(_radio);
                    }
                    break;
                case (ushort)LrrpResultEnum.InsufficientGps:
                    if (OnInsufficientGps != null)
                    {
                        OnInsufficientGps(_radio);
                    }
                    break;
                default:
                    if (OnError != null)
                    {
                        OnError(_radio, response.ResultCode);
                    }
                    break;
            }
        }
    }
}
