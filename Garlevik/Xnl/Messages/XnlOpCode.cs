namespace Garlevik.Xnl.Messages
{
    /// <summary>
    /// XNL packet types. The login is AuthKeyRequest, AuthKeyReply (the radio's challenge),
    /// ConnectionRequest (the enciphered challenge) and ConnectionReply; the radio then sends its
    /// SysMapBroadcast. XCMP messages travel in DataMessage packets.
    /// </summary>
    public enum XnlOpCode : byte
    {
        AuthKeyRequest = 0x01,
        AuthKeyReply = 0x02,
        ConnectionRequest = 0x03,
        ConnectionReply = 0x04,
        SysMapBroadcast = 0x05,
        DataMessage = 0x06
    }
}
