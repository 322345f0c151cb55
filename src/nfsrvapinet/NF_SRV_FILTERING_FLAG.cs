/*
 * Filtering choices, numbered by declaration order: allow is 0, block is 1 and filter is 2.
 */
namespace nfsrvapinet
{
    public enum NF_SRV_FILTERING_FLAG
    {
        NF_SRV_ALLOW,
        NF_SRV_BLOCK,
        NF_SRV_FILTER
    }
}
