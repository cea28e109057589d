/*
 * Drives the EtherCAT_Viewer service settings dialog over a serial port. Each test starts a
 * DeviceStandIn on Port, opens EGM_Settings through Open, and presses the dialog's handlers while
 * UI.Modal collects any message boxes. The tests cover connecting, editing and saving a parameter,
 * reset, firmware load, factory default and the baud-rate search. The process's Lines then show
 * which service commands reached the device. Port and Open are also used by ValuesLogViewTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EtherCAT_Viewer;
using Xunit;

namespace Viewers.Tests
{
    /// <summary>
    /// Service Commands (EGM_Settings through ComPortInterface) against the device stand-in on a
    /// pseudo-terminal linked as a USB serial port, at the device's rate of 19200.
    /// </summary>
    [Collection("UI")]
    public class ServiceCommandsTests
    {
        /// <summary>
        /// Open selects the port by its exact text. If the list lacks it, IndexOf gives -1 and no
        /// port is selected.
        /// </summary>
        internal const string Port = "/dev/ttyUSB7";

        internal static EGM_Settings Open(MainForm parent, int baudIndex)
        {
            EGM_Settings settings = new EGM_Settings(parent);
            settings.Show();
            ComboBox ports = UI.Get<ComboBox>(settings, "PortBusComboBox");
            ports.SelectedIndex = ports.Items.IndexOf(Port);
            // baudIndex is a position in the rate list. The tests pass 1 where connecting must
            // succeed and 0 where the device must not answer.
            UI.Get<ComboBox>(settings, "BaudRateComboBox").SelectedIndex = baudIndex;
            return settings;
        }

        static string Parameter(EGM_Settings settings, string name)
        {
            // Finds the first row whose name matches and returns its value column. First throws if
            // no row has that name.
            return UI.Get<ListView>(settings, "GeneralParametersListView").Items.Cast<ListViewItem>().First(i => i.Text == name).SubItems[1].Text;
        }

        [Fact]
        public void ConnectListsEditsSavesAndSendsTheServiceCommands()
        {
            using (DeviceStandIn device = new DeviceStandIn("--type egm --serial " + Port))
            using (MainForm parent = new MainForm())
            {
                EGM_Settings settings = Open(parent, 1);
                string messages = string.Join("|", UI.Modal(() => UI.Click(settings, "ConnectDeviceButton_Click")));
                // No message box may appear; if one does, its text becomes the assertion message.
                Assert.True(messages == "", messages);
                Assert.Equal("EGM 187", UI.Get<Control>(settings, "DeviceNameText").Text);
                Assert.Equal("1870", UI.Get<Control>(settings, "DeviceIdText").Text);
                Assert.Equal("Modbus TCP", Parameter(settings, "Protocol Firmware"));
                Assert.Equal("192.168.0.100", Parameter(settings, "Network Address"));

                ListView list = UI.Get<ListView>(settings, "GeneralParametersListView");
                list.Items.Cast<ListViewItem>().First(i => i.Text == "Network Address").Selected = true;
                UI.Get<TextBox>(settings, "FieldValueTextBox").Text = "10.0.0.007";
                UI.Click(settings, "ParameterValueSaveButton_Click");
                Assert.Equal("10.0.0.7", Parameter(settings, "Network Address"));

                UI.Click(settings, "SoftwareResetButton_Click");
                Assert.Contains("Firmware loaded", string.Join("|", UI.Modal(() => UI.Click(settings, "LoadFirmwareButton_Click"))));
                // After the reset and firmware load, the caption shows that the dialog is
                // disconnected.
                Assert.Equal("Connect Service Port", UI.Get<Button>(settings, "ConnectDeviceButton").Text);
                UI.Modal(() => UI.Click(settings, "ConnectDeviceButton_Click"));
                UI.Modal(() => UI.Click(settings, "FactoryDefaultButton_Click"));
                UI.Modal(() => UI.Click(settings, "ConnectDeviceButton_Click"));
                Assert.Equal("192.168.0.100", Parameter(settings, "Network Address"));
                // Locks because the process output handler adds to Lines on another thread.
                lock (device.Lines)
                {
                    // Each action above must have left its own service line, and the edited
                    // address must have been sent.
                    Assert.Contains("service: NA 10.0.0.7", device.Lines);
                    Assert.Contains("service: WP", device.Lines);
                    Assert.Contains("service: SR", device.Lines);
                    Assert.Contains("service: FU", device.Lines);
                    Assert.Contains("service: FD", device.Lines);
                }
                settings.Close();
            }
        }

        [Fact]
        public void FindBaudRateFindsTheDeviceAndASilentDeviceIsNotFound()
        {
            using (MainForm parent = new MainForm())
            {
                EGM_Settings settings;
                using (new DeviceStandIn("--type dad --serial " + Port))
                {
                    settings = Open(parent, 0);
                    // Index 0 is a rate the device does not answer. On failure, the port list is
                    // added to the message to show whether the port was offered.
                    string messages = string.Join("|", UI.Modal(() => UI.Click(settings, "ConnectDeviceButton_Click")));
                    Assert.True(messages.Contains("No Device found!"), messages + string.Join(",", UI.Get<ComboBox>(settings, "PortBusComboBox").Items.Cast<object>()));

                    UI.Click(settings, "AutoBaudrateButton_Click");
                    Assert.Equal("Found Baud Rate:", UI.Get<Control>(settings, "DeviceNameLabel").Text);
                    // SelectedItem is compared with an int, so the rate list holds numbers rather
                    // than strings.
                    Assert.Equal(19200, UI.Get<ComboBox>(settings, "BaudRateComboBox").SelectedItem);

                    UI.Click(settings, "ConnectDeviceButton_Click");
                    Assert.Equal("DAD 143", UI.Get<Control>(settings, "DeviceNameText").Text);
                    Assert.Equal("1", Parameter(settings, "Identification Value"));
                    // Factory default stays disabled when the dialog is connected to this device.
                    Assert.False(UI.Get<Button>(settings, "FactoryDefaultButton").Enabled);
                    // A second click disconnects before the process is stopped.
                    UI.Click(settings, "ConnectDeviceButton_Click");
                }

                // With nothing answering, the search finds no rate and the chosen 19200 stays
                UI.Click(settings, "AutoBaudrateButton_Click");
                using (new DeviceStandIn("--type dad --serial " + Port))
                {
                    string messages = string.Join("|", UI.Modal(() => UI.Click(settings, "ConnectDeviceButton_Click")));
                    // The rate kept by the failed search must connect to a freshly started device
                    // without any message.
                    Assert.True(messages == "", messages);
                    Assert.Equal("DAD 143", UI.Get<Control>(settings, "DeviceNameText").Text);
                }
                settings.Close();
            }
        }
    }
}
