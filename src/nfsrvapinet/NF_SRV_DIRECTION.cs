namespace nfsrvapinet
{
    public enum NF_SRV_DIRECTION
    {
        NF_SRV_D_SRC_TO_DST = 0,
        /// <summary>
        /// Both directions of the traffic match this rule.
        /// </summary>
        NF_SRV_D_BOTH = 1, // src to dst and dst to src
    }
}
