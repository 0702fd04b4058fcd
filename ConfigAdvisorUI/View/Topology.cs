/*
 * Thirteen topology values: ConnectPlusXRC, then four groups ending ControlStation, LocalMnis or
 * RemoteMnis.
 */
namespace ConfigAdvisorUI.View
{
    public enum Topology
    {
        /// <summary>
        /// With an explicit zero, the rest take 1 to 12 in order, so reordering changes their
        /// numbers.
        /// </summary>
        ConnectPlusXRC = 0,

        LinkedCapacityPlusControlStation,
        LinkedCapacityPlusLocalMnis,
        LinkedCapacityPlusRemoteMnis,

        CapacityPlusControlStation,
        CapacityPlusLocalMnis,
        CapacityPlusRemoteMnis,

        IPSiteConnectControlStation,
        IPSiteConnectLocalMnis,
        IPSiteConnectRemoteMnis,

        ConventionalControlStation,
        ConventionalLocalMnis,
        ConventionalRemoteMnis
    }
}
