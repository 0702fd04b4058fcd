namespace Garlevik.Pn2Watcher
{
    /// <summary>
    /// The event of a Notify, sent as decimal text in its Event Tlv.
    /// </summary>
    public enum EventType
    {
        ET_RADIO_STATE_ON = 1
    }
}
