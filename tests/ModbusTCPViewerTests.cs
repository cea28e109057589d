/*
 * Exercises the Modbus TCP Viewer's main form end to end, driving it through the UI helpers that
 * call its private handlers by name and pump its message loop. Every test except the first starts
 * a DeviceStandIn process on port 502 before connecting. Each test then waits with UI.Pump until
 * the displayed readings match. UI.Modal collects message-box texts so that address checks and
 * connection failures can be asserted. The extern alias reaches both the Modbus_TCP_Viewer and
 * EtherCAT_Viewer types in the aliased assembly. The "UI" collection keeps xUnit from running
 * these tests in parallel with the other form tests.
 */
extern alias modbus;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using MainForm = modbus::Modbus_TCP_Viewer.MainForm;
using CommandSelectorCANimp = modbus::EtherCAT_Viewer.CommandSelectorCANimp;

namespace Viewers.Tests
{
    /// <summary>
    /// The Modbus TCP Viewer against the device stand-in on the loopback (Modbus TCP port 502).
    /// </summary>
    [Collection("UI")]
    public class ModbusTCPViewerTests
    {
        /// <summary>
        /// Reads the Text of any control field by name, so readings are compared as strings
        /// whatever the control type.
        /// </summary>
        static string Text(Form form, string box)
        {
            return UI.Get<Control>(form, box).Text;
        }

        /// <summary>
        /// Calls the Leave handler before Connect, because the first test shows that Connect
        /// refuses an address the Leave check has flagged. The caller owns the shown form and must
        /// close it.
        /// </summary>
        static MainForm Connect()
        {
            MainForm form = new MainForm();
            form.Show();
            UI.Get<TextBox>(form, "AddressTextBox").Text = "127.0.0.1";
            UI.Click(form, "AddressTextBox_Leave");
            UI.Click(form, "ConnectDeviceButton_Click");
            return form;
        }

        [Fact]
        public void MainWindowStartsAndChecksTheAddress()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal("Modbus TCP Viewer Version 2.1.0.0", form.Text);
                UI.Get<TextBox>(form, "AddressTextBox").Text = "127.0.0.300";
                Assert.Contains("Illegal 'Address' value.", string.Join("|", UI.Modal(() => UI.Click(form, "AddressTextBox_Leave"))));
                // The rejected value still stands, so Connect reports it instead of trying to
                // connect.
                Assert.Contains("Please correct 'Address' value.", string.Join("|", UI.Modal(() => UI.Click(form, "ConnectDeviceButton_Click"))));
                UI.Get<TextBox>(form, "AddressTextBox").Text = "127.0.0.1";
                UI.Click(form, "AddressTextBox_Leave");
                // No DeviceStandIn is running here, so nothing listens on port 502 and the
                // connection attempt itself fails.
                Assert.Contains("Could not open ModbusTCP connection", string.Join("|", UI.Modal(() => UI.Click(form, "ConnectDeviceButton_Click"))));
            }
        }

        [Fact]
        public void DadShowsItsWeightTheWeightSettingsAndDisconnects()
        {
            using (new DeviceStandIn("--type dad --modbus 502"))
            {
                MainForm form = Connect();
                // The m_DeviceName field keeps a ".1" suffix that the displayed device name does
                // not show.
                Assert.Equal("DAD 143.1", form.m_DeviceName);
                Assert.Equal("DAD 143", Text(form, "DeviceNameText"));
                // The second argument is the assertion message, so a timeout reports the last
                // value read.
                Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "617.3"), Text(form, "CyclicData1TextBox"));

                UI.Click(form, "SetTareButton_Click");
                Assert.True(UI.Pump(() => Text(form, "TareSetTextBox") == "1"));
                UI.Get<RadioButton>(form, "NettoRadioButton").Checked = true;
                // After taring, switching to net display must show 0.0 with type "N".
                Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "0.0" && Text(form, "CyclicDataType1TextBox") == "N"));
                // Selecting the third entry makes the second channel show the earlier 617.3 with
                // type "T".
                UI.Get<ListView>(form, "Data2TypeListView").Items[2].Selected = true;
                Assert.True(UI.Pump(() => Text(form, "CyclicData2TextBox") == "617.3" && Text(form, "CyclicDataType2TextBox") == "T"));
                UI.Click(form, "SetZeroButton_Click");
                Assert.True(UI.Pump(() => Text(form, "ZeroSetTextBox") == "1"));

                // A second click on the connect button disconnects, and the caption returns to
                // "Connect Device".
                UI.Click(form, "ConnectDeviceButton_Click");
                Assert.Equal("Connect Device", Text(form, "ConnectDeviceButton"));
                form.Close();
            }
        }

        [Fact]
        public void ExitClosesTheConnection()
        {
            // Established TCP connections to or from port 502 (01F6), as the system lists them
            Func<int> established = () => new[] { "/proc/net/tcp", "/proc/net/tcp6" }.SelectMany(File.ReadLines)
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Count(f => (f[1].EndsWith(":01F6") || f[2].EndsWith(":01F6")) && f[3] == "01");
            using (new DeviceStandIn("--type dad --modbus 502"))
            {
                MainForm form = Connect();
                Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "617.3"));
                // Both ends of the loopback connection appear in the same tables, one with 502 as
                // local port and one with 502 as remote port, so one connection counts 2.
                Assert.Equal(2, established());
                UI.Click(form, "ExitButton_Click");
                Assert.True(form.IsDisposed);
                // Pumps until the count reaches zero, because the sockets leave state 01 only
                // after the close has gone through. The message shows how many remain.
                Assert.True(UI.Pump(() => established() == 0), established().ToString());
            }
        }

        [Fact]
        public void EgmModuleScanAndModuleChoice()
        {
            using (new DeviceStandIn("--type egm --modbus 502"))
            {
                MainForm form = Connect();
                Assert.Equal("EGM 187.1", Text(form, "DeviceNameText"));
                // PerformClick runs the real button path while the scan is still running and no
                // module is chosen yet; the scan must still finish afterwards.
                UI.Get<Button>(form, "SetTareButton").PerformClick();      // during the scan: no module yet
                ListView modules = UI.Get<ListView>(form, "ModulesListView");
                // Uses an 8000 ms timeout, longer than the default 5000, so the scan can find all
                // three modules and re-enable the group.
                Assert.True(UI.Pump(() => modules.Items.Count == 3 && UI.Get<GroupBox>(form, "ModulesGroupBox").Enabled, 8000));
                // SubItems[1] holds the module number, and the modules are expected in this order.
                Assert.Equal(new[] { "1520", "1524", "6410" }, modules.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                // Choosing the third module switches the cyclic value to 1250.0.
                modules.Items[2].Selected = true;
                Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "1250.0"), Text(form, "CyclicData1TextBox"));
                UI.Click(form, "SetZeroButton_Click");
                Assert.True(UI.Pump(() => Text(form, "ZeroSetTextBox") == "1" && Text(form, "CyclicData1TextBox") == "0.0"));
                form.Close();
            }
        }

        [Fact]
        public void CommandsViewAndTerminalViewReadAndWrite()
        {
            using (new DeviceStandIn("--type dad --modbus 502"))
            {
                MainForm form = Connect();
                Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "617.3"));
                // The dialog is built directly and stored in the form's m_CommandSelectorCANimp
                // field, as if the form had opened it.
                CommandSelectorCANimp dialog = new CommandSelectorCANimp(form, "1430", form.m_CommandInfoHandler);
                UI.Set(form, "m_CommandSelectorCANimp", dialog);
                dialog.Show();
                ListView names = UI.Get<ListView>(dialog, "CommandNamesListView");
                // Marks the change as coming from the group list before selecting "Filter".
                UI.SelectCommandGroup(dialog, "Filter");
                Assert.True(UI.Pump(() => names.Items.Count == 2 && UI.Get<ListView>(dialog, "CommandGroupsListView").Enabled));
                // The two columns are joined and sorted, so the list's own order does not matter.
                Assert.Equal(new[] { "FL 3", "FM 0" }, names.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text + " " + i.SubItems[4].Text).OrderBy(s => s));

                UI.InTerminalView(dialog, terminal =>
                {
                    // Writes 6 to index 2400 subindex 02. The read below must then return that 6.
                    TextBox response = UI.TerminalRequest(terminal, "2400", "02", "6");
                    Assert.True(UI.Pump(() => response.Text.Contains("Write status")), response.Text);
                    UI.TerminalRequest(terminal, "2400", "02", null);
                    Assert.True(UI.Pump(() => response.Text.Contains("Read result : 6")), response.Text);
                });

                modbus::EtherCAT_Viewer.CalibrationDialogCyc calibration = new modbus::EtherCAT_Viewer.CalibrationDialogCyc(dialog);
                UI.Set(dialog, "m_CalibrationDialogCyc", calibration);
                dialog.m_FromCalibrationDialog = true;
                // No message box may open while the calibration dialog loads. The dialog is given
                // up to 10000 ms to enable its zero button.
                Assert.Empty(UI.Modal(() =>
                {
                    calibration.Show();
                    Assert.True(UI.Pump(() => UI.Get<Button>(calibration, "CalibrateZeroButton").Enabled, 10000));
                }));
                // Expects index 6, the same number written to 2400/02 above.
                Assert.Equal("6", ((ComboBox)UI.Get<ComboBox>(calibration, "FilterValueComboBox")).SelectedIndex.ToString());
                Assert.Equal("10000", UI.Get<TextBox>(calibration, "GainValueTextBox").Text);
                calibration.Close();
                dialog.Close();
                form.Close();
            }
        }

        [Fact]
        public void TheAddressIsRememberedWhenTheConfigurationFolderExists()
        {
            // A temporary folder becomes XDG_CONFIG_HOME, and the viewer's Config folder is
            // created under it beforehand. The test name says the address is remembered only when
            // that folder exists.
            string home = Path.Combine(Path.GetTempPath(), "modbus-viewer-config");
            Directory.CreateDirectory(Path.Combine(home, "Quadevan & Zaltero", "Modbus TCP Viewer", "Config"));
            string previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                using (new DeviceStandIn("--type dad --modbus 502"))
                {
                    // A full connect and close with the device running must leave the address
                    // behind for the next form.
                    Connect().Close();
                }
                using (MainForm form = new MainForm())
                {
                    // A fresh form that is never shown must already read the address back.
                    Assert.Equal("127.0.0.1", Text(form, "AddressTextBox"));
                }
            }
            finally
            {
                // Restores the variable and removes everything written, even when an assertion
                // fails.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previous);
                Directory.Delete(home, true);
            }
        }
    }
}
