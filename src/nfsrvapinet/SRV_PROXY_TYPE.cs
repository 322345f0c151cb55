/*
 * Proxy kinds, numbered by declaration order: none is 0 and SOCKS5 is 1.
 */
namespace nfsrvapinet
{
    public enum SRV_PROXY_TYPE
    {
        SRVPROXY_NONE,
        SRVPROXY_SOCKS5
    }
}
