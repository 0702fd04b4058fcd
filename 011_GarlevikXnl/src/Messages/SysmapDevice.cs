namespace Garlevik.Xnl.Messages
{
    /// <summary>
    /// One device of the radio's system map: its logical identifier (device type in bits 8-15) and XNL address.
    /// </summary>
    public class SysmapDevice
    {
        public ushort LogicalIdentifier { get; set; }
        public ushort XNLAddress { get; set; }
    }
}
