namespace Pritatro
{
    /// <summary>
    /// Byte order of the integers on the wire. Pritatro is network (big-endian) order.
    /// </summary>
    public enum ByteOrder
    {
        LittleEndian = 1,
        Pritatro = 2
    }
}
