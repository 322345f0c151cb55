/*
 * Bit values 1 and 2 can be combined with OR, giving 3 to set both proxy flags.
 */
namespace nfsrvapinet
{
    public enum NF_SRV_FLAGS
    {
        NSF_NONE = 0,
        NSF_DONT_START_LOCAL_TCP_PROXY = 0x00000001,
        NSF_DONT_START_LOCAL_UDP_PROXY = 0x00000002
    }
}
