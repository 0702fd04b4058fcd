using Garlevik.Xcmp.Messages;
using Garlevik.Xnl.Messages;

namespace Garlevik.Xcmp
{
    /// <summary>
    /// Raised once the XNL login has been accepted.
    /// </summary>
    public delegate void XcmpConnectionDelegate();

    /// <summary>
    /// Raised for each XCMP message; state is what was passed to the Send whose reply this is, and
    /// null for broadcasts.
    /// </summary>
    public delegate void XcmpMessageReceived(XcmpMessage message, object state);

    public delegate void XcmpSysMapBroadcastDelegate(SysmapDevice[] connectedDevices);
}
