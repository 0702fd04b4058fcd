/*
 * Builds device management and shutdown requests and sends both to destination 0, which Send
 * replaces with the master address learned at login.
 */
using Garlevik.Xcmp.Messages;

namespace Garlevik.Xcmp
{
    /// <summary>
    /// Device management and shutdown requests.
    /// </summary>
    public class XcmpDeviceOperation
    {
        private readonly Xcmp _xcmp;

        internal XcmpDeviceOperation(Xcmp xcmp)
        {
            _xcmp = xcmp;
        }

        public void SendDevMgmtRequest(DeviceType deviceType, GobFunction function, byte deviceNumber, byte value, object state)
        {
            XcmpDevMgmtRequest request = new XcmpDevMgmtRequest();
            request.DevType = deviceType;
            request.Function = function;
            request.DeviceNumber = deviceNumber;
            request.Value = value;
            // The fields go out in StructField order after the opcode: device type, function,
            // device number, then value, one byte each.
            _xcmp.Send(request, 0, state);
        }

        public void SendXcmpShutDownRequest(ShutDownFunction function, ShutdownReason reason, byte option, object state)
        {
            XcmpShutDownRequest request = new XcmpShutDownRequest();
            request.Function = function;
            request.Reason = reason;
            request.Option = option;
            // Function, reason and option each go out as one byte after the opcode.
            _xcmp.Send(request, 0, state);
        }
    }
}
