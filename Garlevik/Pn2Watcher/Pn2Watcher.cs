namespace Garlevik.Pn2Watcher
{
    using Garlevik.PresenceNotifier;

    /// <summary>
    /// The client of the XRC presence service: a ReliableSubscribe is answered with a Notify per
    /// radio.
    /// </summary>
    public class Pn2Watcher : PresenceNotifierClient
    {
        private static readonly Pn2Watcher _instance = new Pn2Watcher();

        public static Pn2Watcher Instance
        {
            get { return _instance; }
        }

        private Pn2Watcher()
        {
        }
    }
}
