/*
 * Wraps one ArsController and one ArsSearch in a lazily created shared instance, and turns their
 * callbacks into this class's own events. Callers connect with SetArsServer or Reconnect, which
 * use the configured ARS port, then start a range search with SendArsRequests, which runs on a
 * background thread. Each Request or Response that arrives has its radio ID derived from the
 * sender's IP address and is registered with RadioController. Progress, errors, connection state
 * and each recorded reply are reported through the public events.
 */
using System;
using System.Net;
using Garlevik;
using Garlevik.Ars;
using Garlevik.Ars.Controller;
using System.Threading;
using ConfigAdvisorUI.Properties;

namespace ConfigAdvisorUI.Controllers
{
    public class ArsUtility
    {
        //constants
        private const int ARSLIMIT = 16776415;

        //events
        //when ars starts to search through an id range, it reports the search range
        public event ArsWorkingDelegate OnArsSearching;
        public delegate void ArsWorkingDelegate(Int32 start, Int32 end);

        //whenever an error happens during a performance
        public event ErrorDelegate OnError;
        public delegate void ErrorDelegate(string msg);

        //whenever the ars server is ready to send and receive, this event triggers with a bool:
        //the server state, i.e., whether all is ready or not
        public delegate void StatusDelegate(bool activated);
        public event StatusDelegate OnServerStarted;

        //whenever ars receive a response from a radio
        public event MessageArriveDelegate OnMessageArrive;
        public delegate void MessageArriveDelegate();

        //attributes
        private static ArsUtility _instance;
        /// <summary>
        /// Its Ars property is set to _arsController in the constructor, so searches send through
        /// the same controller that receives the replies.
        /// </summary>
        private ArsSearch _arsSearch;
        /// <summary>
        /// Holds the current search thread so that a new search can abort the previous one.
        /// </summary>
        private Thread _arsThread;
        private ArsController _arsController;
        /// <summary>
        /// Set only by SetArsServer from the result of Connect, and cleared by Disconnect.
        /// </summary>
        private bool _connected;

        //properties
        public static ArsUtility Instance
        {
            get
            {
                // Created on first access; the constructor wires the controller and search
                // handlers once for the life of the instance.
                if (_instance == null)
                {
                    _instance = new ArsUtility();
                }
                return ArsUtility._instance;
            }
        }

        // Returns connection status
        public bool IsConnected
        {
            get { return _connected; }
        }

        //constructors
        private ArsUtility()
        {
            _arsController = new ArsController();
            _arsController.OnError += ArsController_OnError;
            _arsController.OnMessageReceived += ArsController_OnMessageReceived;
            _arsSearch = new ArsSearch();
            _arsSearch.OnWorking += ArsSearch_OnWorking;
            _arsSearch.Ars = _arsController;
        }

        //acknowledge a registering radio and record every radio that answers
        private void ArsController_OnMessageReceived(ArsMessage message, IPEndPoint from)
        {
            // A Request is acknowledged and then recorded, a Response is only recorded, and any
            // other PDU type returns early without recording or raising OnMessageArrive.
            switch (message.PduType)
            {
                case ArsPduTypeEnum.Request:
                    _arsController.SendAck(from);
                    break;
                case ArsPduTypeEnum.Response:
                    break;
                default:
                    return;
            }

            byte[] bytes = from.Address.GetAddressBytes();
            string id = String.Format("{0}", (bytes[1] << 16) + (bytes[2] << 8) + bytes[3]);
            RadioController.Instance.AddRadio(id, RadioType.ArsResponse, message.CsbkEnabled);

            if (OnMessageArrive != null)
            {
                OnMessageArrive();
            }
        }

        //call out when there comes an error thrown from ARS reqeust/response
        private void ArsController_OnError(object obj)
        {
            if (OnError != null)
            {
                OnError(obj.ToString());
            }
        }

        //set the ip address connected to ars, start to listen
        public bool SetArsServer(IPAddress ip)
        {
            // An existing connection is closed first, so calling this again moves the listener to
            // the new address.
            if (_connected)
            {
                _arsController.Disconnect();
            }
            // A null address is passed to Connect as an empty string instead of failing here.
            String str = (ip != null) ? ip.ToString() : String.Empty;
            _connected = _arsController.Connect(str, SettingsController.Instance.ArsPort);
            // Raised whether or not Connect succeeded, with its result.
            if (OnServerStarted != null)
            {
                OnServerStarted(_connected);
            }
            return _connected;
        }

        public void Disconnect()
        {
            _arsController.Disconnect();
            _connected = false;
        }

        public bool Reconnect()
        {
            bool result = false;
            Disconnect();
            // Short pause between disconnecting and reconnecting to the local radio's peripheral
            // IP address.
            Thread.Sleep(20);
            if (!IsConnected)
                result = SetArsServer(RadioController.Instance.LocalRadio.PeripheralIPAddress);
            else
                throw new Exception(Resources.ERROR_ARS_CONN_UTILITY);
            return result;
        }

        public void SendArsRequests(String first, String last)
        {
            int start = 0, end = 0;
            // Nothing starts if either value is not a number; a numeric range that breaks the
            // limits throws from ValidateRange.
            if (ValidateRange(first, last, out start, out end))
            {
                if (this._arsThread != null)
                    this._arsThread.Abort();
                _arsSearch.Start = start;
                _arsSearch.End = end;
                _arsSearch.CAINetworkID = SettingsController.Instance.CaiNetwork;
                // The search runs on its own thread, so this call returns at once and progress
                // comes through OnArsSearching.
                _arsThread = new Thread(_arsSearch.SearchRadios);
                _arsThread.Start();
            }
        }

        private bool ValidateRange(String first, String last, out int start, out int end)
        {
            bool result = false;
            start = end = 0;
            // For example, "5" and "10" pass; "10" and "5" throw; "abc" returns false without
            // throwing.
            if (Int32.TryParse(first, out start) && Int32.TryParse(last, out end))
            {
                if (end >= start && end < ARSLIMIT)
                {
                    result = true;
                }
                else
                {
                    throw new Exception(Resources.ERROR_ARS_INVALID_RANGE);
                }
            }
            return result;
        }

        private void ArsSearch_OnWorking(Int32 start, Int32 end)
        {
            if (OnArsSearching != null)
            {
                OnArsSearching(start, end);
            } 
        }
    }
}
