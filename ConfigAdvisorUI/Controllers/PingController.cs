/*
 * Pings one radio's CAI IP address on a background thread and reports the outcome through events,
 * while a one-second timer reports elapsed seconds. StartPingThread stores the radio, then the
 * PingThread getter aborts any previous thread and creates a new one. That thread calls Ping,
 * waits 200 ms and picks one of the unreachable, error or success events to raise. The timer
 * starts at each send and stops when the send returns or when the count reaches the configured
 * ping timeout.
 */
using System;
using System.Net.NetworkInformation;
using System.Threading;

using Garlevik;

namespace ConfigAdvisorUI.Controllers {
    public class PingController {

        public delegate void SuccessResultDelegate(RadioInfo radio, string roundTripTime);

        public delegate void ErrorResultDelegate(RadioInfo radio);

        public delegate void TimerCountDelegate(int ticks);

        public event SuccessResultDelegate OnSuccessResult;

        public event ErrorResultDelegate OnErrorResult;

        public event ErrorResultDelegate OnUnreachableRadio;

        public event TimerCountDelegate OnTimerTick;

        private Thread _pingThread;
        /// <summary>
        /// Holds the outcome of the most recent attempt: Ping sets it from the reply status, and a
        /// PingException sets it to true.
        /// </summary>
        private bool _errorOccurs;
        private RadioInfo _radio;
        private Timer _timeoutAlert;
        private int _timeoutCounter;

        public bool ErrorOccurs {
            get {
                return _errorOccurs;
            }
        }

        private static PingController _instance;
        public static PingController Instance {
            get {
                if (_instance == null) {
                    _instance = new PingController();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Each read aborts any existing thread and returns a fresh unstarted one, so starting a
        /// new ping cancels the one in progress.
        /// </summary>
        private Thread PingThread {
            get {
                if (_pingThread != null) {
                    _pingThread.Abort();
                    _pingThread = null;
                }
                _pingThread = new Thread(MainThreadMethod);
                return _pingThread;
            }
        }

        private PingController() {
            _pingThread = new Thread(MainThreadMethod);
            _timeoutAlert = new Timer(TimerCallback);
        }

        public void StartPingThread(RadioInfo radio) {
            _radio = radio;
            PingThread.Start();
        }

        private void MainThreadMethod() {
            // Status stays Unknown if Ping throws a PingException, so that path reaches the error
            // event because _errorOccurs was set in the catch.
            IPStatus pingStatus = IPStatus.Unknown;
            string roundTripTime = string.Empty;

            try {
                roundTripTime = Ping(out pingStatus);
            } catch (PingException) {
                roundTripTime = string.Empty;
                _errorOccurs = true;
            }
            Thread.Sleep(200);

            // Unreachable is tested first because that status also sets _errorOccurs; e.g.
            // DestinationUnreachable raises OnUnreachableRadio, while TimedOut raises
            // OnErrorResult.
            if (pingStatus == IPStatus.DestinationUnreachable) {
                if (OnUnreachableRadio != null) {
                    OnUnreachableRadio(_radio);
                }
            } else if (this.ErrorOccurs) {
                if (OnErrorResult != null) {
                    OnErrorResult(_radio);
                }
            } else {
                if (OnSuccessResult != null) {
                    OnSuccessResult(_radio, roundTripTime);
                }
            }
        }

        /// <summary>
        /// Runs once per second while a ping is active, so the count is elapsed seconds. It stops
        /// itself when the count equals PingTimeout, e.g. after tick 15 with the default of 15, and
        /// Ping stops it when the send returns.
        /// </summary>
        private void TimerCallback(Object state) {
            _timeoutCounter++;

            if (_timeoutCounter == SettingsController.Instance.PingTimeout) {
                _timeoutAlert.Change(Timeout.Infinite, Timeout.Infinite);
            }
            if (OnTimerTick != null) {
                OnTimerTick(_timeoutCounter);
            }
        }

        private string Ping(out System.Net.NetworkInformation.IPStatus status) {
            string roundTripTime = string.Empty;
            Ping ping = new Ping();

            // The counter reset and timer start (due 0, period 1000 ms) happen before the blocking
            // Send, so the first tick, with count 1, fires at once.
            _timeoutCounter = 0;
            _timeoutAlert.Change(0, 1000);

            PingReply reply;
            try {
                // The timeout is PingTimeout times 1000, e.g. 15 s gives 15000 ms; the finally
                // stops the timer and disposes the Ping even when Send throws.
                reply = ping.Send(_radio.CaiIPAddress.ToString(), SettingsController.Instance.PingTimeoutInMilliSeconds);
            } finally {
                _timeoutAlert.Change(Timeout.Infinite, Timeout.Infinite);
                ping.Dispose();
            }

            status = reply.Status;
            _errorOccurs = reply.Status != IPStatus.Success;

            if (_errorOccurs) {
                // On failure the returned text is the status name, such as TimedOut; on success it
                // is the round trip plus " ms", e.g. "12 ms".
                roundTripTime = reply.Status.ToString();
            } else {
                roundTripTime = reply.RoundtripTime.ToString() + " ms";
            }

            return roundTripTime;
        }
    }
}
