/*
 * Wraps one Tms instance and turns its send calls into boolean results, swallowing any exception
 * thrown while sending. Connect must run before StartListen and the send methods, since each of
 * them works through the Tms that Connect creates; Connect first tears down any earlier one. Sends
 * that pass callbacks record them in waitingAck or waitingDelivered under the sequence number the
 * Tms returns. Incoming messages flow from Tms.OnMessageReceived into TmsOnMessageReceived. That
 * method acknowledges those that request it, matches acknowledgments and delivery notices to the
 * recorded callbacks, and raises OnMessageReceived for everything else.
 */
namespace Garlevik.Tms.Controller {
    using Pritatro;
    using System;
    using System.Collections.Generic;
    using System.Net;
    
    
    public class TmsController {
        
        private const string DEBUG_CATEGORY = "TMS Controller";
        
        /// <summary>
        /// Maps a sent message's sequence number to an object[] of {OnMessageAck callback, tag}.
        /// InvokeAck reads an entry and removes it when a matching acknowledgment arrives.
        /// </summary>
        private System.Collections.Generic.Dictionary<byte, object> waitingAck = new System.Collections.Generic.Dictionary<byte, object>();
        
        /// <summary>
        /// Same layout as waitingAck but holding {OnMessageDelivered callback, tag}.
        /// TmsOnMessageReceived consults it for every incoming message that is not an
        /// acknowledgment.
        /// </summary>
        private System.Collections.Generic.Dictionary<byte, object> waitingDelivered = new System.Collections.Generic.Dictionary<byte, object>();
        
        public event OnMessageArrived OnMessageReceived;
        
        private Tms _tms;
        
        /// <summary>
        /// Set true by Connect and cleared by Disconnect. Only the two individual-message sends
        /// check it before sending.
        /// </summary>
        private bool _connected;
        
        private bool _listenerActive;
        
        public bool Connected {
            get {
                return this._connected;
            }
        }
        
        public bool ListenerStarted {
            get {
                return this._listenerActive;
            }
        }
        
        /// <param name="address"></param>
        /// <param name="radioID"></param>
        public bool SendServiceAvailabilityMessage(IPAddress address, int radioID) {
            bool wasSent = false;
            // Any exception is caught and reported as false, including the one thrown when no Tms
            // exists before Connect or after Disconnect. The sequence number the Tms returns is
            // dropped.
            try {
                this._tms.SendServiceAvailabilityMessage(address, radioID);
                wasSent = true;
            }
            catch (Exception ex) {
                wasSent = false;
            }
            return wasSent;
        }
        
        /// <param name="groupID"></param>
        /// <param name="caiGroupNetworkID"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SendGroupMessage(int groupID, byte caiGroupNetworkID, string msg) {
            return this.SendGroupMessage(groupID, caiGroupNetworkID, System.String.Empty, msg);
        }
        
        /// <param name="groupID"></param>
        /// <param name="caiGroupNetworkID"></param>
        /// <param name="subject"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SendGroupMessage(int groupID, byte caiGroupNetworkID, string subject, string msg) {
            bool wasSent = false;
            try {
                // Not gated on Connected: with no Tms the call throws and the catch turns that
                // into false. Group sends never request an acknowledgment, so no callback is
                // stored.
                this._tms.Send(groupID, caiGroupNetworkID, msg);
                wasSent = true;
            }
            catch (Exception ex) {
                wasSent = false;
            }
            return wasSent;
        }
        
        public bool SendConnectPlusGroupMessage(IPAddress address, int groupID, string msg) {
            bool wasSent = false;
            try {
                // The Tms requests an acknowledgment for these group sends, but the returned
                // sequence number is not recorded here, so InvokeAck finds no entry for it.
                this._tms.SendConnectPlusGroupMessage(address, groupID, msg);
                wasSent = true;
            }
            catch (Exception ex) {
                wasSent = false;
            }
            return wasSent;
        }
        
        public bool SendIndividualMessage(int radioID, byte caiNetworkID, string msg, OnMessageAck callback, object tag) {
            return this.SendIndividualMessage(radioID, caiNetworkID, System.String.Empty, msg, callback, tag);
        }
        
        /// <param name="radioID"></param>
        /// <param name="caiNetworkID"></param>
        /// <param name="subject"></param>
        /// <param name="msg"></param>
        /// <param name="callback"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool SendIndividualMessage(int radioID, byte caiNetworkID, string subject, string msg, OnMessageAck callback, object tag) {
            bool wasSent = false;
            bool requestAck = false;
            try {
                // When not connected, nothing is sent and false is returned without an exception.
                if (this.Connected) {
                    byte sequenceNumber;
                    // Passing a callback is what turns on the acknowledgment request. A null
                    // callback sends without one and records nothing.
                    if ((callback != null)) {
                        requestAck = true;
                    }
                    // The returned byte is the number the remote side echoes in its
                    // acknowledgment, and it serves as the waitingAck key.
                    sequenceNumber = this._tms.Send(radioID, msg, requestAck);
                    if ((requestAck == true)) {
                        // Sequence numbers wrap, so an entry still pending under the same number
                        // is an older message's and is replaced.
                        this.waitingAck[sequenceNumber] = new object[] {
                                    callback,
                                    tag};
                    }
                    wasSent = true;
                }
            }
            catch (Exception ex) {
            }
            // Exceptions from the Tms are swallowed above, so false means either not connected or
            // a failed send.
            return wasSent;
        }
        
        public bool SendConnectPlusIndividualMessage(IPAddress address, int radioID, string subject, string msg, OnMessageAck callback, OnMessageDelivered deliveredCallback, object tag) {
            bool wasSent = false;
            bool requestAck = false;
            try {
                if (this.Connected) {
                    byte sequenceNumber;
                    if ((callback != null)) {
                        requestAck = true;
                    }
                    // The subject is sent here, joined to the text by the CRLF separator inside
                    // the payload.
                    sequenceNumber = this._tms.SendConnectPlusIndividualMessage(address, radioID, subject, msg, requestAck);
                    if ((requestAck == true)) {
                        this.waitingAck[sequenceNumber] = new object[] {
                                    callback,
                                    tag};
                    }
                    // A delivery notice can be awaited without an acknowledgment, and both can
                    // share one sequence number; an older entry under the same number is replaced.
                    if ((deliveredCallback != null)) {
                        this.waitingDelivered[sequenceNumber] = new object[] {
                                    deliveredCallback,
                                    tag};
                    }
                    wasSent = true;
                }
            }
            catch (Exception ex) {
            }
            return wasSent;
        }
        
        public void Disconnect() {
            try {
                // Cleared first so sends fail fast and no listener is reported even if closing
                // the socket throws.
                this._connected = false;
                this._listenerActive = false;
                // Safe to call repeatedly: once _tms is null, the close is skipped.
                if ((this._tms != null)) {
                    this._tms.Disconnect();
                    this._tms = null;
                }
            }
            catch (Exception ex) {
                // Dropping the Tms even when closing failed lets the next Connect start from a
                // fresh instance.
                this._tms = null;
            }
        }
        
        public void ClearWaitingAckList() {
            // Only acknowledgment callbacks are dropped; pending delivery callbacks in
            // waitingDelivered remain.
            this.waitingAck.Clear();
        }
        
        /// <param name="ip"></param>
        /// <param name="localPort"></param>
        /// <param name="destinationPort"></param>
        /// <param name="caiNetworkID"></param>
        /// <param name="caiGroupNetworkID"></param>
        public void Connect(string ip, int localPort, int destinationPort, byte caiNetworkID, byte caiGroupNetworkID) {
            // Tears down any earlier connection first and resets Connected. If Tms.Connect then
            // throws, the exception propagates and Connected stays false.
            this.Disconnect();
            this._tms = new Tms(caiNetworkID, caiGroupNetworkID);
            // Routes every parsed datagram from this Tms into TmsOnMessageReceived.
            this._tms.OnMessageReceived += new Garlevik.Tms.MessageReceivedDelegate(this.TmsOnMessageReceived);
            this._tms.Connect(ip, localPort, destinationPort);
            this._connected = true;
        }
        
        public void StartListen() {
            // Requires a prior Connect. With no Tms this call throws, and nothing here catches it.
            this._tms.Listen();
            this._listenerActive = true;
        }
        
        /// <param name="message"></param>
        public void SendAck(Message message) {
            // Skipped silently when there is no Tms.
            if ((this._tms != null)) {
                this._tms.SendAck(message);
            }
        }
        
        /// <param name="message"></param>
        private void TmsOnMessageReceived(Message message) {
            // An incoming Message PDU with the request-ack bit set is acknowledged automatically
            // before it is dispatched.
            if (((message.PduType == PduTypeEnum.Message) 
                        && ((message != null) 
                        && (message.RequestAck == true)))) {
                this.SendAck(message);
            }
            // Acknowledgment PDUs go only to InvokeAck and never reach OnMessageReceived
            // subscribers.
            if ((message.PduType == PduTypeEnum.Acknowledgment)) {
                this.InvokeAck(message);
            }
            else {
                // A pending delivery is matched also when nothing subscribes to OnMessageReceived.
                if (((this.OnMessageReceived != null) 
                            || this.waitingDelivered.ContainsKey(message.SequenceNumber))) {
                    object entry;
                    // In the else branch the key is absent, so the outer test guarantees
                    // OnMessageReceived is non-null. A matched message goes to its delivered
                    // callback instead of the event. The entry is removed only after the callback
                    // returns, so a callback that throws leaves it pending.
                    if (this.waitingDelivered.TryGetValue(message.SequenceNumber, out entry)) {
                        object[] callbackAndTag = ((object[])(entry));
                        if ((callbackAndTag[0] != null)) {
                            ((OnMessageDelivered)(callbackAndTag[0]))(message, callbackAndTag[1]);
                            this.waitingDelivered.Remove(message.SequenceNumber);
                        }
                    }
                    else {
                        this.OnMessageReceived(message);
                    }
                }
            }
        }
        
        /// <param name="message"></param>
        private void InvokeAck(Message message) {
            System.Int32 radioId;
            byte networkId;
            Pritatro.Util.GetNetworkIDAndGarlevikID(message.FromIPAddress, out networkId, out radioId);
            object entry;
            // An acknowledgment with no pending entry is ignored. The entry is removed after the
            // callback runs, so a second acknowledgment with the same number finds nothing.
            if (this.waitingAck.TryGetValue(message.SequenceNumber, out entry)) {
                object[] callbackAndTag = ((object[])(entry));
                if ((callbackAndTag[0] != null)) {
                    ((OnMessageAck)(callbackAndTag[0]))(callbackAndTag[1]);
                    this.waitingAck.Remove(message.SequenceNumber);
                }
            }
        }
    }
}
