namespace Garlevik.Tms {
    /// <summary>
    /// Represents the types of Capabilities a Tms message can have.
    /// </summary>
    public enum Capability : byte {
        
        /// <summary>
        /// Limited Capability
        /// </summary>
        Limited = 0,
        
        /// <summary>
        /// Internal Capability
        /// </summary>
        Internal = 1,
        
        /// <summary>
        /// External Capability
        /// </summary>
        External = 2,
        
        /// <summary>
        /// Full Capability
        /// </summary>
        Full = 3,
    }
    
    /// <summary>
    /// Represents the types of Encodings a message can have.
    /// </summary>
    public enum EncodingEnum : byte {
        
        /// <summary>
        /// Unicode little endian
        /// </summary>
        UnicodeLE = 4,
    }
    
    /// <summary>
    /// Defines the interface for the Tms class
    /// </summary>
    public interface ITms {
        
        /// <summary>
        /// Sends to a single radio; the returned value is the sequence number given to the packet.
        /// </summary>
        byte Send(int radioID, string text, bool requestAck);
        
        /// <summary>
        /// Sends to an explicit IP address and returns the sequence number used, so a later
        /// acknowledgment can be matched to it.
        /// </summary>
        byte Send(System.Net.IPAddress address, string text, bool requestAck);
        
        /// <summary>
        /// Group sends never request an acknowledgment.
        /// </summary>
        byte Send(int groupID, byte caiGroupNetworkID, string text);
        
        /// <summary>
        /// Answers a received message, reusing its sequence number.
        /// </summary>
        void SendAck(Message message);
        
        /// <summary>
        /// Must be called before any send; the send methods use the socket it creates.
        /// </summary>
        void Connect(string localIPAddress, int tmsLocalPort, int tmsDestinationPort);
        
        void Disconnect();
    }
    
    /// <summary>
    /// Message received event handler definition.
    /// </summary>
    public delegate void MessageReceivedDelegate(Message message);
    
    /// <summary>
    /// Represents the types of PDUs a Tms message can have.
    /// </summary>
    public enum PduTypeEnum : byte {
        
        /// <summary>
        /// Message type
        /// </summary>
        Message = 0,
        
        /// <summary>
        /// Acknowledgement type
        /// </summary>
        Acknowledgment = 0x0F,
        
        /// <summary>
        /// Service Availability type
        /// </summary>
        ServiceAvailability = 0xD0,
    }
}

namespace Garlevik.Tms.Controller {
    
    
    /// <summary>
    /// Receives the caller's tag given at send time, once the matching acknowledgment arrives.
    /// </summary>
    public delegate void OnMessageAck(object tag);
    
    /// <summary>
    /// Raised for incoming messages that match no pending delivery notice.
    /// </summary>
    public delegate void OnMessageArrived(Garlevik.Tms.Message msg);
    
    /// <summary>
    /// Raised once for a pending sequence number, with the tag given at send time.
    /// </summary>
    public delegate void OnMessageDelivered(Garlevik.Tms.Message msg, object tag);
}
