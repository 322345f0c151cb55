/*
 * Fixed buffer sizes; NF_MAX_IP_ADDRESS_LENGTH sets the SizeConst of the 16-byte inline IP arrays.
 */
namespace nfsrvapinet
{
    public enum NF_CONSTS
    {
        NF_MAX_ADDRESS_LENGTH = 28,
        NF_MAX_IP_ADDRESS_LENGTH = 16,
    }
}
