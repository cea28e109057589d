/*
 * Checks Profinet_Viewer types without any form: the output image SetDeviceType builds for each
 * device kind, and how table rows are parsed into DeviceCanCommand and CommandInfo.
 */
using System;
using Profinet_Viewer;
using Xunit;

namespace Viewers.Tests
{
    public class ProfinetTests
    {
        [Fact]
        public void SetDeviceTypeBuildsTheDad143AndTheOtherOutputImage()
        {
            PNIO_Device device = new PNIO_Device();
            device.SetDeviceType(true);
            Assert.Equal(40, device.OutputData.Length);
            for (int i = 0; i < 40; i++)
            {
                // With true, the image is 40 bytes long, and only positions 0 to 5, 15 and 19 hold
                // 128.
                bool set = i <= 5 || i == 15 || i == 19;
                Assert.Equal(set ? 128 : 0, device.OutputData[i]);
            }

            device.SetDeviceType(false);
            Assert.False(device.deviceIsDAD143);
            Assert.Equal(63, device.OutputData.Length);
            for (int i = 0; i < 63; i++)
            {
                // With false, the image is 63 bytes long, and positions 0 to 19 plus every even
                // position from 32 hold 128; for example, 32 and 34 are set and 33 is 0.
                bool set = i <= 19 || (i >= 32 && i % 2 == 0);
                Assert.Equal(set ? 128 : 0, device.OutputData[i]);
            }
        }

        [Fact]
        public void RowsParseBareHexAndRejectAPrefix()
        {
            // Row fields are read as bare hexadecimal, so "1A" gives 26 and "2300" gives 0x2300.
            DeviceCanCommand row = new DeviceCanCommand(new string[] { "1430", "FL", "1A", "2300", "0C", "UDINT", "0", "9" });
            Assert.Equal(0x1A, row.AcIndex);
            Assert.Equal(0x2300, row.Index);
            Assert.Equal(0x0C, row.Subindex);
            CommandInfo command = new CommandInfo(new string[] { "FL", "Filter", "Filter value", "RW", "Filter", "Std", "WP", "FL" });
            Assert.Equal("FL", command.COMCmd);
            // A CommandInfo built from its own row alone has no device command ID.
            Assert.Null(command.deviceCanCommand.ID);

            Assert.Throws<FormatException>(() => new DeviceCanCommand(new string[] { "1430", "FL", "0x1A", "2300", "0C", "UDINT", "0", "9" }));
            // "100" is hexadecimal 256, which does not fit the subindex field.
            Assert.Throws<OverflowException>(() => new DeviceCanCommand(new string[] { "1430", "FL", "1A", "2300", "100", "UDINT", "0", "9" }));
        }
    }
}
