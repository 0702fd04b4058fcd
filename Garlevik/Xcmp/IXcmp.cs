namespace Garlevik.Xcmp
{
    /// <summary>
    /// An XCMP link to one radio over XNL. Events are raised on the link's receive thread.
    /// </summary>
    public interface IXcmp
    {
        event XcmpConnectionDelegate OnConnect;
        event XcmpMessageReceived OnMessageReceived;

        bool IsConnected { get; }

        /// <summary>
        /// Connects to the XNL port and logs in with the key text and TEA delta (hex); throws when the
        /// radio cannot be reached. OnConnect follows once the login is accepted.
        /// </summary>
        void Connect(string ip, int port, string authKey, string delta);

        /// <summary>
        /// Connect on the default XNL port, 8002.
        /// </summary>
        void Connect(string ip, string authKey, string delta);

        void Disconnect();

        XcmpDeviceDiscovery DeviceDiscovery { get; }
        XcmpDataTransfer DataTransfer { get; }
        XcmpDeviceOperation DeviceOperation { get; }
    }
}
