namespace nfsrvapinet
{
    public enum NF_SRV_TIMEOUT_TYPE
    {
        /// <summary>
        /// Connection timeout of tunneled TCP sockets, in seconds.
        /// </summary>
        NSTT_NAT_TCP,
        /// <summary>
        /// Connection timeout of half opened tunneled TCP sockets, in seconds.
        /// </summary>
        NSTT_NAT_TCP_SYN,
        /// <summary>
        /// Connection timeout of half closed tunneled TCP sockets, in seconds.
        /// </summary>
        NSTT_NAT_TCP_CLOSE,
        /// <summary>
        /// Connection timeout of tunneled UDP sockets, in seconds.
        /// </summary>
        NSTT_NAT_UDP,
        /// <summary>
        /// Count of timeout types, not a valid type to set.
        /// </summary>
        NSTT_MAX,
    }
}
