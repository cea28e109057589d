/*
 * Checks the EtherNet/IP Viewer's command rows, their value checks, the request objects it builds
 * and its row parsers. The first test reads and writes edit rows through a CommandSelectorCANexp
 * against a device process answering on port 44818. The other tests build the objects in memory
 * and check the parsed fields, the validation flags and the message texts shown through UI.Modal.
 * Command makes a small CommandInfo whose display text is the code plus " text", which is the name
 * the message checks look for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ethernet_IP_Viewer;
using Xunit;

namespace Viewers.Tests
{
    /// <summary>
    /// The EtherNet/IP Viewer support classes; the edit rows run against the device stand-in's
    /// EtherNet/IP face (port 44818).
    /// </summary>
    [Collection("UI")]
    public class EthernetIPTests
    {
        static CommandInfo Command(string code, string index, string subindex, string min, string max)
        {
            CommandInfo command = new CommandInfo(new string[] { code, code + " text", code + " - description", "RW", "Filter", "Std", "(WP)", code });
            // The can row has seven columns, device id 1430 first. Min and max come from the
            // caller, so each test sets the range its checks need.
            command.deviceCanCommand = new DeviceCanCommand(new string[] { "1430", code, index, subindex, "USINT", min, max });
            return command;
        }

        [Fact]
        public void EditRowsReadAndWriteThroughTheDeviceAndAnErrorLeavesTheRowDisabled()
        {
            // The device started with these arguments stays up for the using block and is disposed
            // at its end, after the session has been closed.
            using (new DeviceStandIn("--type egm --eip 44818"))
            {
                MainForm mainForm = new MainForm();
                mainForm.m_DeviceName = DeviceName.EGM187_Name;
                // Module address 2 is read, which is why the ID row below reads 1524.
                mainForm.m_CurrentModule = 2;
                CommandSelectorCANexp selector = new CommandSelectorCANexp(mainForm);

                TextBox box = new TextBox();
                CommandEditInfo row = new CommandEditInfo(Command("NR", "2400", "03", "0", "9999"), new Label(), box, BoxType.TxtBox);
                Assert.True(row.InitReadValues(selector));
                Assert.Equal("2", row.ReadValue);

                row.UpdateValueBox("25");
                row.ValidateChange(BoxType.TxtBox, true, 1);
                // After a successful write ValueChanged is cleared, and a fresh read returns the
                // written 25.
                Assert.True(row.WriteValues(selector, row.ReadValueBox(), false));
                Assert.False(row.ValueChanged);
                Assert.True(row.UpdateReadValues(selector));
                Assert.Equal("25", row.ReadValue);

                CommandEditInfo id = new CommandEditInfo(Command("ID", "2900", "08", "0", "65535"), new Label(), new TextBox(), BoxType.TxtBox);
                Assert.True(id.InitReadValues(selector));
                Assert.Equal("1524", id.ReadValue);

                Label label = new Label();
                label.Enabled = false;
                CommandEditInfo missing = new CommandEditInfo(Command("XX", "2400", "7F", "0", "9"), label, new TextBox(), BoxType.TxtBox);
                // Subindex 7F has no parameter on the device, so the first read fails and the
                // label stays disabled.
                Assert.False(missing.InitReadValues(selector));
                Assert.False(label.Enabled);
                mainForm.m_CurrentModule = 3;       // no module at address 3
                // A row that read well before fails once the module address points at no module,
                // and its label is disabled.
                Assert.False(row.UpdateReadValues(selector));
                Assert.False(row.CommandLabel.Enabled);
                mainForm.CloseSession();
            }
        }

        [Fact]
        public void EditChecksValidateValuesAndRanges()
        {
            TextBox box = new TextBox();
            CommandEditInfo row = new CommandEditInfo(Command("FL", "2400", "02", "0", "100"), new Label(), box, BoxType.TxtBox);
            box.Text = "-";
            row.ValidateChange(BoxType.TxtBox, true, 1);
            // A lone minus sign is taken as valid and in range, so a negative number can be typed.
            Assert.True(row.Value_Ok && row.Range_Ok);

            box.Text = "1.5";
            // With a factor of 100, 1.5 is checked as 150, which is above the maximum of 100.
            row.ValidateChange(BoxType.TxtBox, false, 100);     // checked as 150
            Assert.False(row.Range_Ok);
            // Called with null, CheckRangeOk shows the out-of-range message and returns false.
            // Called with the row's own box, it returns true.
            Assert.Contains("FL text value is out of range!", string.Join("|", UI.Modal(() => Assert.False(row.CheckRangeOk(null)))));
            Assert.True(row.CheckRangeOk(box));
            row.ValidateRange(100, BoxType.TxtBox);
            Assert.True(row.Range_Ok);

            box.Text = "abc";
            Assert.Contains("Illegal 'FL text' value", string.Join("|", UI.Modal(() => row.ValidateChange(BoxType.TxtBox, true, 1))));
            Assert.False(row.Value_Ok);
            box.Text = "150";                                   // out of range after an illegal value
            row.ValidateChange(BoxType.TxtBox, true, 1);
            // After an illegal value, a parsable but out-of-range value sets Value_Ok again and
            // leaves Range_Ok false.
            Assert.True(row.Value_Ok && !row.Range_Ok);
            box.Text = "";
            // Empty text brings up no message.
            Assert.Empty(UI.Modal(() => row.ValidateChange(BoxType.TxtBox, true, 1)));

            TextBox cycBox = new TextBox();
            CommandEditInfoCyc cycRow = new CommandEditInfoCyc(Command("FL", "2400", "02", "0", "100"), new Label(), cycBox, BoxType.TxtBox);
            cycBox.Text = "abc";
            UI.Modal(() => cycRow.ValidateChange(BoxType.TxtBox, true, 1));
            cycBox.Text = "150";
            cycRow.ValidateChange(BoxType.TxtBox, true, 1);
            // The cyclic row behaves the same way after an illegal value.
            Assert.True(cycRow.Value_Ok && !cycRow.Range_Ok);

            ComboBox combo = new ComboBox();
            combo.Items.AddRange(new object[] { "IIR", "FIR" });
            CommandEditInfoCyc cyc = new CommandEditInfoCyc(Command("FM", "2400", "01", "0", "1"), new Label(), combo, BoxType.CmbBox);
            cyc.UpdateValueBox("1");
            Assert.Equal("1", cyc.ReadValueBox());
            cyc.UpdateValueBox("7");
            // The value picks the combo index, so "1" selects FIR. A value past the two items
            // leaves the selection at index 1.
            Assert.Equal("1", cyc.ReadValueBox());
            cyc.ValidateChange(BoxType.CmbBox, true, 1);
            Assert.True(cyc.ValueChanged && cyc.Range_Ok);
        }

        [Fact]
        public void GetAttReqServiceBuildsEightAndSixteenBitPathsAndRegisterServices()
        {
            GetAttReqService small = new GetAttReqService(100, 1, 3);
            Assert.Equal(0x0E, small.Service);
            Assert.Equal(3, small.NumberOfWords);
            // The class and attribute both fit in a byte, so CIP 8-bit logical segments are built
            // (0x20 class, 0x30 attribute) with the value in the second byte.
            Assert.Equal(new byte[] { 0x20, 100, 0, 0 }, small.SegmentClass);
            Assert.Equal(new byte[] { 0x30, 3, 0, 0 }, small.SegmentAttribute);

            GetAttReqService large = new GetAttReqService(500, 300, 400, new ushort[] { 1 }, true);
            Assert.Equal(0x10, large.Service);
            Assert.Equal(6, large.NumberOfWords);
            // Values over 255 need CIP 16-bit segments (0x21, 0x31) with a pad byte and the value
            // little-endian: 500 is 0x01F4, giving F4 01, and 400 is 0x0190, giving 90 01. Passing
            // a value array makes the service 0x10 instead of 0x0E.
            Assert.Equal(new byte[] { 0x21, 0, 0xF4, 0x01 }, large.SegmentClass);
            Assert.Equal(new byte[] { 0x31, 0, 0x90, 0x01 }, large.SegmentAttribute);
            Assert.Equal(500, large.GetClass());
            Assert.Equal(300, large.GetInstance());

            GetAttReqService read = new GetAttReqService(0x44, 1, 6, false);
            Assert.Equal(Services.ReadInputRegsReq, read.Service);
            Assert.Null(read.SegmentAttribute);
            Assert.Equal(2, read.NumberOfWords);
            // With a boolean in the fourth argument the request becomes a register read. The third
            // argument becomes the register address, and no attribute segment is built. True
            // selects holding registers, and passing an array selects a holding register write.
            Assert.Equal(6, read.RegisterAddress);
            Assert.Equal(Services.ReadHoldRegsReq, new GetAttReqService(0x44, 1, 0, true).Service);
            GetAttReqService write = new GetAttReqService(0x44, 1, 0, new ushort[] { 7, 8 });
            Assert.Equal(Services.WriteHoldRegsReq, write.Service);
            Assert.Equal(new ushort[] { 7, 8 }, write.SetAttributeValue);
            Assert.Equal(0x44, write.GetClass());
            Assert.Equal(2, new GetAttReqService(Services.GetAttAllReq).NumberOfWords);
        }

        [Fact]
        public void RowsAreBuiltFromTheirColumns()
        {
            CommandInfo command = new CommandInfo(new string[] { "FilterValue", "Filter value", "FL - Filter", "RW", "Filter", "Std", "(WP)", "FL" });
            Assert.Equal("FL", command.COMCmd);
            Assert.Null(command.deviceCanCommand.ID);
            DeviceCanCommand row = new DeviceCanCommand(new string[] { "1430", "FilterValue", "1A00", "0C", "USINT", "0", "9" });
            Assert.Equal(0x1A00, row.Index);
            Assert.Equal(0x0C, row.Subindex);
            // The index and subindex are read as bare hex. A 0x prefix is a FormatException, and
            // subindex 100 is 0x100, which overflows a byte.
            Assert.Throws<FormatException>(() => new DeviceCanCommand(new string[] { "1430", "FilterValue", "0x1A00", "0C", "USINT", "0", "9" }));
            Assert.Throws<OverflowException>(() => new DeviceCanCommand(new string[] { "1430", "FilterValue", "1A00", "100", "USINT", "0", "9" }));

            DeviceClassCommand classCommand = new DeviceClassCommand(new string[] { "1430", "Weight", "44", "4D", "1", "3", "DINT", "0", "10" });
            Assert.Equal("4D", classCommand.ServiceCode);
            Assert.Equal("10", classCommand.Max);
            DeviceClassObject classObject = new DeviceClassObject(new string[] { "1430", "Identity", "1", "1", "2", "VendorID", "DeviceType" });
            // The fifth column gives the attribute count and the names follow it, so a count of 0
            // with no names gives an empty list.
            Assert.Equal(new List<string> { "VendorID", "DeviceType" }, classObject.ClassAttributes);
            Assert.Empty(new DeviceClassObject(new string[] { "1430", "Identity", "1", "1", "0" }).ClassAttributes);
            Assert.Equal("Filter", new CommandGroup(new string[] { "Filter", "ignored" }).CmdGroup);

            int offset = GeneralRR_UnitOffset.val;
            GeneralRR_UnitOffset.val = 6;
            EncapHeaderDataFieldInfo field = new EncapHeaderDataFieldInfo("Status", CIPType.UINT, "UINT", 4, 2);
            GeneralRR_UnitOffset.val = offset;
            // The position is taken at construction as 4 plus the unit offset 6. It keeps the
            // value 10 after the shared offset is restored, and the restore stops other tests from
            // seeing offset 6.
            Assert.Equal(10, field.RawFieldPosition);
        }
    }
}
