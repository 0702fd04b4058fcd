namespace Garlevik.Ddms
{
    using Garlevik.PresenceNotifier;

    /// <summary>
    /// The client of the DDMS presence service: a SubscribeV2 is answered with one UpdateMobility
    /// announcement per radio.
    /// </summary>
    public class DdmsClient : PresenceNotifierClient
    {
        private static readonly DdmsClient _instance = new DdmsClient();

        public static DdmsClient Instance
        {
            get { return _instance; }
        }

        private DdmsClient()
        {
        }
    }
}
