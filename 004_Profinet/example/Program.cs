/*
 * Builds the Profinet Viewer's support objects by hand and prints what they hold to the console,
 * with no device traffic. A Network gets two device entries keyed by MAC address, and its keys are
 * listed. A ConnectionInfoUdp is built on the same UDP transport object that the Network was
 * given, aimed at the loopback address. One PNIO_Device is switched between its two device types.
 * A CommandInfo and a DeviceCanCommand are built from row columns, and a last row shows that a 0x
 * prefix in a hex column is refused.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Profinet;
using Profinet.DCP;
using Profinet_Viewer;

namespace Profinet_Example
{
    // Builds the Profinet Viewer's support classes and prints what they hold.
    static class Program
    {
        static void Main()
        {
            ProfinetUdpTransport udpTransport = new ProfinetUdpTransport();
            Network network = new Network(new ProfinetEthernetTransport(), udpTransport);
            // Each device gets an empty block-option dictionary, so only the MAC keys carry
            // information when they are printed below.
            network.Devices.Add("00:0e:cf:01:02:03", new Dictionary<BlockOptions, object>());
            network.Devices.Add("00:0e:cf:01:02:04", new Dictionary<BlockOptions, object>());
            Console.WriteLine("Network devices: " + string.Join(", ", network.Devices.Keys));

            ConnectionInfoUdp connection = new ConnectionInfoUdp(udpTransport, new IPEndPoint(IPAddress.Loopback, 34964));
            Console.WriteLine("Connection source: " + connection.Source);

            PNIO_Device device = new PNIO_Device();
            // One instance is switched and its OutputData is read after each SetDeviceType call,
            // so both printed images come from the same object under the two type settings.
            device.SetDeviceType(true);
            Console.WriteLine("DAD 143 output image (" + device.OutputData.Length + " bytes): " + BitConverter.ToString(device.OutputData));
            device.SetDeviceType(false);
            Console.WriteLine("Other output image (" + device.OutputData.Length + " bytes): " + BitConverter.ToString(device.OutputData));

            CommandInfo command = new CommandInfo(new string[] { "FL", "Filter", "Filter value", "RW", "Filter", "Std", "WP", "FL" });
            DeviceCanCommand row = new DeviceCanCommand(new string[] { "1430", "FL", "1A", "2300", "0C", "UDINT", "0", "9" });
            Console.WriteLine("CommandInfo: " + command.CommandName + " '" + command.CmdTxt + "' group " + command.CmdGroup + " access " + command.CmdAccess);
            Console.WriteLine("DeviceCanCommand: " + row.CommandName + " AcIndex " + row.AcIndex + " Index 0x" + row.Index.ToString("X4") + " Subindex 0x" + row.Subindex.ToString("X2") + " range " + row.Min + ".." + row.Max);
            try
            {
                // This is the row above with only "1A" changed to "0x1A", so the FormatException
                // caught below comes from that one column.
                new DeviceCanCommand(new string[] { "1430", "FL", "0x1A", "2300", "0C", "UDINT", "0", "9" });
            }
            catch (FormatException)
            {
                Console.WriteLine("DeviceCanCommand rejects \"0x1A\": the index columns are bare hex");
            }
        }
    }
}
