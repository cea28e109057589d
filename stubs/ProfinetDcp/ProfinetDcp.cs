// Stand-in for the outside Profinet DCP library (namespace Profinet.DCP), which no package
// registry here serves. It holds only the five types that 004_Profinet names; the Profinet
// support classes keep them in fields, properties, parameters and as a dictionary key and call
// no member of them, so they carry no behaviour.
namespace Profinet.DCP
{
    /// <summary>Stand-in: the DCP transport over raw Ethernet frames.</summary>
    public class ProfinetEthernetTransport
    {
    }

    /// <summary>Stand-in: the DCP transport over UDP.</summary>
    public class ProfinetUdpTransport
    {
    }

    /// <summary>Stand-in: the DCP block options a device reports.</summary>
    public enum BlockOptions
    {
    }

    /// <summary>Stand-in: a device's vendor and device id.</summary>
    public class DeviceIdInfo
    {
    }

    /// <summary>Stand-in: a device's IP address, mask and gateway.</summary>
    public class IpInfo
    {
    }
}
