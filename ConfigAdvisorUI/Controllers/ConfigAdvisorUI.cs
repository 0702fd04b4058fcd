/*
 * Shared enums and delegate signatures for the controllers: topologies, store location, system
 * modes, radio list kinds, ping outcomes, and callbacks for LRRP replies, errors and timer ticks.
 */
using System.Windows.Forms;

namespace ConfigAdvisorUI.Controllers
{
    public enum RepeaterTopology { ConnectPlus, LinkedCapacityPlus, CapacityPlus, IPSiteConnect, Conventional };

    /// <summary>
    /// Byte-backed, so each value fits in one byte.
    /// </summary>
    public enum StoreType : byte { LOCAL = 0, REMOTE = 1 }

    public enum SystemConfig
    {
        NONE = 0,  CONTROL_STATION = 1,   LOCAL_MNIS = 2,   REMOTE_MNIS = 3,     XRC = 4
    }

    public delegate void ResponseLrrpDelegate(Garlevik.RadioInfo ri);
    public delegate void ErrorLrrpDelegate(Garlevik.RadioInfo ri, int errorCode);
    public delegate void ErrorLrrpGPSDelegate(Garlevik.RadioInfo ri);
    public delegate void TimerCountDelegate(int ticks);

    public enum RadioListType
    {
        Discovery, Reachability, IndividualTextMsg, GroupTextMsg, Location
    }

    public enum ResultRadiosToPing
    {
        SUCCESS = 0,
        /// <summary>
        /// Later values count up implicitly: ROUTE_LOST is 1, DIFFERENT_NETS 2, NO_RADIOS 3.
        /// </summary>
        ROUTE_LOST,
        DIFFERENT_NETS,
        NO_RADIOS
    }
}
