/*
 * Bundles a ProfinetUdpTransport with an IPEndPoint held as Source; the constructor sets both, and
 * both remain publicly settable afterward.
 */
using System.Net;
using System.Net.Sockets;
using Profinet.DCP;

namespace Profinet
{
    public class ConnectionInfoUdp
    {
        public ProfinetUdpTransport Adapter { get; set; }
        public IPEndPoint Source { get; set; }

        public ConnectionInfoUdp(ProfinetUdpTransport adapter, IPEndPoint source)
        {
            this.Adapter = adapter;
            this.Source = source;
        }
    }
}
