using Garlevik.Xcmp.Messages;

namespace Garlevik.Xcmp
{
    /// <summary>
    /// Radio status and version requests.
    /// </summary>
    public class XcmpDeviceDiscovery
    {
        private readonly Xcmp _xcmp;

        internal XcmpDeviceDiscovery(Xcmp xcmp)
        {
            _xcmp = xcmp;
        }

        public void SendXcmpRadioStatusRequest(StatusCondition condition, object state)
        {
            XcmpRadioStatusRequest request = new XcmpRadioStatusRequest();
            request.Condition = condition;
            _xcmp.Send(request, 0, state);
        }

        /// <summary>
        /// Asks the device at destination (0 is the radio) for a version; data holds extra request
        /// bytes, none when null.
        /// </summary>
        public void SendVerInfoRequest(VerInfoDeviceType type, ushort destination, byte[] data = null, object state = null)
        {
            XcmpVersionInfoRequest request = new XcmpVersionInfoRequest();
            request.InfoType = type;
            request.Data = data ?? new byte[0];
            _xcmp.Send(request, destination, state);
        }
    }
}
