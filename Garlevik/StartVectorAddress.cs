/*
 * Which GOB application is active; Unknown when it was not read.
 */
namespace Garlevik
{
    public enum StartVectorAddress : uint
    {
        Unknown = 0x00000000,
        GobBootLoader = 0x80000000,
        ThirdParty = 0x80008000,
        OseBase = GobBootLoader,
        TpaBase = ThirdParty
    }
}
