/*
 * Drives the EtherCAT Viewer's windows the way a user does, through private handlers and controls
 * reached by name with the UI helpers, and checks what the forms and dialogs show. Connect opens
 * the main form and goes through Select Device, and most tests start from there. Results arrive
 * asynchronously, so checks poll with UI.Pump until a condition holds, and the second argument to
 * Assert.True carries the current text so a failure shows it. Two tests use CommandInfoHandler and
 * CommandSelectorCANimp without a connection to check how the command tables are filtered, grouped
 * and trimmed. The "UI" collection keeps these tests from running in parallel with the other UI
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EtherCAT_Viewer;
using CommandInfo = Ethernet_IP_Viewer.CommandInfo;
using Xunit;

namespace Viewers.Tests
{
    /// <summary>
    /// The EtherCAT Viewer on the native master stand-in (a DAD 143 and an EGM 187 on the bus).
    /// </summary>
    [Collection("UI")]
    public class EtherCATViewerTests
    {
        /// <summary>
        /// Select Device as the user does it: pick the first adapter, Select Network, then
        /// double-click the slave.
        /// </summary>
        static MainForm Connect(string slave)
        {
            MainForm form = new MainForm();
            form.Show();
            // UI.Modal runs the click that opens the selector and hands the opened dialog to the
            // callback. When the dialog already holds a selected network string, the network
            // choice is skipped and only the slave is picked.
            UI.Modal(() => UI.Click(form, "ConnectDeviceButton_Click"), dialog =>
            {
                if (UI.Get<string>(dialog, "m_SelectedNetworkStr") == null)
                {
                    UI.Get<ListView>(dialog, "FoundNetworksListView").Items[0].Selected = true;
                    UI.Click(dialog, "SelectNetworkButton_Click");
                }
                // SubItems[1] of a found-device row is the slave's name, so the slave is picked by
                // name and not by list position. First throws if no row has that name.
                UI.Get<ListView>(dialog, "FoundDevicesListView").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == slave).Selected = true;
                UI.Click(dialog, "FoundDevicesListView_DoubleClick");
            });
            // The form is returned still shown. Each caller closes it, and that close is what
            // releases the slave from the driver.
            return form;
        }

        static string Text(Form form, string box)
        {
            return UI.Get<Control>(form, box).Text;
        }

        [Fact]
        public void MainWindowStarts()
        {
            // The using block disposes the form even when the title check fails.
            using (MainForm form = new MainForm())
            {
                form.Show();
                Assert.Equal("EtherCAT Viewer Version 2.0.0.0", form.Text);
            }
        }

        [Fact]
        public void SelectNetworkListsBothSlaves()
        {
            // The selector is built without an owner form, so the network and slave lists can be
            // checked without connecting.
            using (DeviceSelector selector = new DeviceSelector(null))
            {
                selector.Show();
                ListView networks = UI.Get<ListView>(selector, "FoundNetworksListView");
                Assert.NotEmpty(networks.Items);
                networks.Items[0].Selected = true;
                UI.Click(selector, "SelectNetworkButton_Click");

                ListViewItem[] rows = UI.Get<ListView>(selector, "FoundDevicesListView").Items.Cast<ListViewItem>().ToArray();
                Assert.Equal(new[] { "DAD 143", "EGM 187" }, rows.Select(r => r.SubItems[1].Text));
                // The fifth column of the EGM 187 row reads 0x1002, and selecting that row makes
                // GetSelectedDevice return a device with that name and a 252-byte input image.
                Assert.Equal("0x1002", rows[1].SubItems[4].Text);
                rows[1].Selected = true;
                Assert.Equal("EGM 187", selector.GetSelectedDevice().Name);
                Assert.Equal(252, selector.GetSelectedDevice().InputData.Length);
                // No MainForm is closed in this test, so the driver is stopped directly before the
                // selector is disposed.
                ECAT_Driver.StopActivity();
            }
        }

        [Fact]
        public void DadShowsItsWeightAndTheWeightSettings()
        {
            // The later steps build on each other. The tare is set while gross is shown, net then
            // reads 0.0 with type N, and the Data 2 tare value equals the earlier gross 617.3.
            // Resetting the tare clears its flag, and setting zero raises the zero flag and brings
            // the Data 2 value to 0.0.
            MainForm form = Connect("DAD 143");
            Assert.Equal("1", form.m_CurrentDevice_DP);
            // 123450 counts on the stand-in's scale: 6172.5 display counts, one decimal
            Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "617.3"), Text(form, "CyclicData1TextBox"));
            Assert.Equal("G", Text(form, "CyclicDataType1TextBox"));

            UI.Click(form, "SetTareButton_Click");
            // On failure the message carries the tare flag, the weight text and the raw input
            // bytes of the selected device.
            Assert.True(UI.Pump(() => Text(form, "TareSetTextBox") == "1"), Text(form, "TareSetTextBox") + " " + Text(form, "CyclicData1TextBox") + " " + BitConverter.ToString(UI.Get<ECAT_Device>(form, "m_SelectedDevice").InputData));
            UI.Get<RadioButton>(form, "NettoRadioButton").Checked = true;
            Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "0.0" && Text(form, "CyclicDataType1TextBox") == "N"), Text(form, "CyclicData1TextBox") + " " + Text(form, "CyclicDataType1TextBox") + BitConverter.ToString(UI.Get<ECAT_Device>(form, "m_SelectedDevice").OutputData));
            UI.Get<ListView>(form, "Data2TypeListView").Items[2].Selected = true;       // Tare
            Assert.True(UI.Pump(() => Text(form, "CyclicData2TextBox") == "617.3" && Text(form, "CyclicDataType2TextBox") == "T"));
            UI.Click(form, "ResetTareButton_Click");
            Assert.True(UI.Pump(() => Text(form, "TareSetTextBox") == "0"));
            UI.Click(form, "SetZeroButton_Click");
            Assert.True(UI.Pump(() => Text(form, "ZeroSetTextBox") == "1" && Text(form, "CyclicData2TextBox") == "0.0"));

            form.Close();
            // Closing the form leaves the driver with no devices, which shows that the close
            // released the slave.
            Assert.Equal(0, ECAT_Driver.GetDevicesNumber());
        }

        [Fact]
        public void EgmModuleScanListsTheModulesAndShowsTheChosenOne()
        {
            MainForm form = Connect("EGM 187");
            UI.Get<Button>(form, "ResetTareButton").PerformClick();    // during the scan: no module yet
            ListView modules = UI.Get<ListView>(form, "ModulesListView");
            // The module scan takes a while, so a longer wait is given. The group box is enabled
            // only once the scan has finished.
            Assert.True(UI.Pump(() => modules.Items.Count == 3 && UI.Get<GroupBox>(form, "ModulesGroupBox").Enabled, 8000));
            // Each row is the module address followed by its id, so the scan found modules at
            // addresses 1, 2 and 4.
            Assert.Equal(new[] { "01 1520", "02 1524", "04 6410" }, modules.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
            Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "260.0"));

            modules.Items[1].Selected = true;
            // Choosing the second module switches the weight display from the first module's 260.0
            // to 437.5.
            Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "437.5"));
            UI.Click(form, "SetTareButton_Click");
            Assert.True(UI.Pump(() => Text(form, "TareSetTextBox") == "1"));

            // Commands Cyclic lists the modules and reads the chosen module's commands
            CommandSelectorCANimp dialog = new CommandSelectorCANimp(form, UI.Get<ModuleInfo[]>(form, "m_ModuleInfoList"), form.m_CommandInfoHandler);
            UI.Set(form, "m_CommandSelectorCANimp", dialog);
            dialog.Show();
            Assert.Equal(3, UI.Get<ListView>(dialog, "ModulesListView").Items.Count);
            Assert.Equal("Commands View for 1524", dialog.Text);
            // The title names module 1524, but the command table is looked up under device id
            // 6414. The ID row read from the device further down still shows 1524.
            Assert.Equal("6414", dialog.m_DeviceId);
            ListView names = UI.Get<ListView>(dialog, "CommandNamesListView");
            UI.SelectCommandGroup(dialog, "Communication");
            // While the group is read, Reload All, hex display and the module choice wait for it
            Control[] waiting = { UI.Get<Button>(dialog, "RefreshButton"), UI.Get<CheckBox>(dialog, "IntHexCheckbox"), UI.Get<ListView>(dialog, "ModulesListView") };
            // The group is read asynchronously. Right after it is chosen, none of the three
            // controls are enabled, and all are enabled again once the four rows are in.
            Assert.DoesNotContain(waiting, c => c.Enabled);
            Assert.True(UI.Pump(() => names.Items.Count == 4 && UI.Get<ListView>(dialog, "CommandGroupsListView").Enabled, 8000));
            Assert.All(waiting, c => Assert.True(c.Enabled));
            Assert.Equal("1524", names.Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == "ID").SubItems[4].Text);

            // Terminal View reads a range error with the EGM 187's table
            UI.InTerminalView(dialog, terminal =>
            {
                // The arguments are index, subindex and value. With value 12 the device's write
                // status comes back as out of range.
                TextBox response = UI.TerminalRequest(terminal, "2400", "02", "12");
                Assert.True(UI.Pump(() => response.Text.Contains("Write status: Parameter is out of range")), response.Text);
            });
            dialog.Close();
            form.Close();
        }

        [Fact]
        public void CommandsAcyclicReadsAGroupAndWritesAValue()
        {
            MainForm form = Connect("DAD 143");
            // The acyclic dialog is modal, so all checks run inside the callback and the dialog is
            // closed there.
            UI.Modal(() => UI.Click(form, "CommandsExplicitButton_Click"), dialog =>
            {
                ListView names = UI.Get<ListView>(dialog, "CommandNamesListView");
                UI.SelectCommandGroup(dialog, "Filter");
                Assert.Equal("3", names.Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == "FL").SubItems[4].Text);

                names.Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == "FL").Selected = true;
                UI.Get<TextBox>(dialog, "WriteValueTextBox").Text = "5";
                UI.Click(dialog, "WriteValueButton_Click");
                // Here the write and the reload both finish inside their click handlers, so the
                // reloaded row is read without polling.
                UI.Click(dialog, "RefreshButton_Click");
                Assert.Equal("5", names.Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == "FL").SubItems[4].Text);
                dialog.Close();
            });
            form.Close();
        }

        [Fact]
        public void CommandsCyclicTerminalAndCalibrationWorkThroughTheHandshake()
        {
            MainForm form = Connect("DAD 143");
            // This constructor takes the device id 1430 instead of a module list. The overview
            // list is filled as soon as the dialog is shown.
            CommandSelectorCANimp dialog = new CommandSelectorCANimp(form, "1430", form.m_CommandInfoHandler);
            UI.Set(form, "m_CommandSelectorCANimp", dialog);
            dialog.Show();
            Assert.NotEmpty(UI.Get<ListView>(dialog, "CommandsOverviewListView").Items);

            ListView names = UI.Get<ListView>(dialog, "CommandNamesListView");
            UI.SelectCommandGroup(dialog, "Motion");
            bool done = UI.Pump(() => names.Items.Count == 2 && UI.Get<ListView>(dialog, "CommandGroupsListView").Enabled);
            Assert.True(done, string.Join(",", names.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text + " " + i.SubItems[4].Text)));
            // The rows are sorted before the check, so it does not depend on the order in which
            // the values arrived.
            Assert.Equal(new[] { "NR 2", "NT 500" }, names.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text + " " + i.SubItems[4].Text).OrderBy(s => s));

            // A refused write followed by Save Value (WP) leaves the row at the device's value
            Func<string, string> value = code => names.Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == code).SubItems[4].Text;
            UI.SelectCommandGroup(dialog, "Filter");
            Assert.True(UI.Pump(() => names.Items.Count == 2 && UI.Get<ListView>(dialog, "CommandGroupsListView").Enabled));
            // This marks the coming selection as made in the command names list, the way a click
            // there would, before the FL row is selected in code.
            UI.Set(dialog, "m_IndexChangedFrom", IndexChangedFrom.CommandNames);
            names.Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == "FL").Selected = true;
            UI.Get<TextBox>(dialog, "WriteValueTextBox").Text = "5";
            UI.Click(dialog, "WriteValueButton_Click");
            Assert.True(UI.Pump(() => UI.Get<Button>(dialog, "SaveValueButton").Enabled && value("FL") == "5"));
            UI.Get<TextBox>(dialog, "WriteValueTextBox").Text = "12";
            // The second write, of 12, is refused with an out-of-range message box. Its text is
            // found among the strings UI.Modal returns.
            Assert.Contains("Command value out of range!", string.Join("|", UI.Modal(() => UI.Click(dialog, "WriteValueButton_Click"))));
            UI.Click(dialog, "SaveValueButton_Click");
            // UI.Pump returns false only if the condition never held, so asserting false shows FL
            // stayed at 5 for the whole wait after Save Value.
            Assert.False(UI.Pump(() => value("FL") != "5", 1500), value("FL"));

            // Write a calibration-protected value, then Save Value (CS): the device must get CS,
            // which counts the calibration (CE 1 -> 2), before the group is reloaded
            UI.SelectCommandGroup(dialog, "Calibration");
            // The Calibration group has 23 rows and takes the longest to read.
            Assert.True(UI.Pump(() => names.Items.Count == 23 && UI.Get<ListView>(dialog, "CommandGroupsListView").Enabled, 10000));
            Assert.Equal("1", value("CE"));
            UI.Set(dialog, "m_IndexChangedFrom", IndexChangedFrom.CommandNames);
            names.Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == "ZR").Selected = true;
            UI.Click(dialog, "CalibrateEnableButton_Click");
            // A short pump gives the calibration enable time to be handled before the protected ZR
            // value is written.
            UI.Pump(300);
            UI.Get<TextBox>(dialog, "WriteValueTextBox").Text = "5";
            UI.Click(dialog, "WriteValueButton_Click");
            Assert.True(UI.Pump(() => UI.Get<Button>(dialog, "SaveValueButton").Enabled && value("ZR") == "5"));
            // Save Value is run through UI.Modal because it opens a message box here. The CE count
            // that follows shows that the device received CS.
            UI.Modal(() => UI.Click(dialog, "SaveValueButton_Click"));
            Assert.True(UI.Pump(() => names.Items.Count == 23 && value("CE") == "2", 10000));
            Assert.Equal("5", value("ZR"));

            // Terminal View: write NR, read it back
            UI.InTerminalView(dialog, terminal =>
            {
                TextBox response = UI.TerminalRequest(terminal, "2400", "03", "7");
                Assert.True(UI.Pump(() => response.Text.Contains("Write status")), response.Text);
                // A null value makes the request a read, and NR comes back as the 7 just written.
                UI.TerminalRequest(terminal, "2400", "03", null);
                Assert.True(UI.Pump(() => response.Text.Contains("Read result : 7")), response.Text);
                UI.TerminalRequest(terminal, "2400", "7F", null);
                // Subindex 7F is one more read. Counting exactly two Read status lines shows that
                // this request was answered as well as the earlier read.
                Assert.True(UI.Pump(() => response.Text.Split('\n').Count(l => l.Contains("Read status")) == 2));
                UI.TerminalRequest(terminal, "2400", "02", "12");
                Assert.True(UI.Pump(() => response.Text.Contains("Write status: Parameter is out of range")), response.Text);
            });

            // Calibration Dialog: reads every parameter
            CalibrationDialogCyc calibration = new CalibrationDialogCyc(dialog);
            UI.Set(dialog, "m_CalibrationDialogCyc", calibration);
            dialog.m_FromCalibrationDialog = true;
            // Showing the calibration dialog reads every parameter. Assert.Empty checks that no
            // message box came up while that ran.
            Assert.Empty(UI.Modal(() =>
            {
                calibration.Show();
                Assert.True(UI.Pump(() => UI.Get<Button>(calibration, "CalibrateZeroButton").Enabled, 10000));
            }));
            // The values read match the earlier steps: TAC is the calibration count 2 reached
            // above, and the no-motion range is the NR value 7 written in the terminal.
            Assert.Equal("2", UI.Get<TextBox>(calibration, "TacTextBox").Text);
            Assert.Equal("7", UI.Get<TextBox>(calibration, "NoMotionRangeTextBox").Text);
            Assert.Equal("10000", UI.Get<TextBox>(calibration, "GainValueTextBox").Text);
            Assert.Equal("-100", UI.Get<TextBox>(calibration, "CI_TextBox").Text);
            calibration.Close();
            // The flag is set only while the calibration dialog is open and is cleared before the
            // command dialog closes.
            dialog.m_FromCalibrationDialog = false;
            dialog.Close();
            form.Close();
        }

        [Fact]
        public void CommandListsFilterByDeviceAndGroup()
        {
            CommandInfoHandler handler = new CommandInfoHandler();
            Assert.True(handler.InitInfoLists());
            // The command table is filtered by device id. ID is addressed at 0x2900, subindex
            // 0x08, and PD3 appears only in the 6414 list. An unknown id gives an empty array, not
            // null.
            CommandInfo[] dad = handler.GetFilteredCommandCanList("1430");
            CommandInfo id = dad.Single(c => c.COMCmd == "ID");
            Assert.Equal(0x2900, id.deviceCanCommand.Index);
            Assert.Equal(0x08, id.deviceCanCommand.Subindex);
            Assert.Equal("1430", id.deviceCanCommand.ID);
            Assert.DoesNotContain(dad, c => c.COMCmd == "PD3");
            Assert.Contains(handler.GetFilteredCommandCanList("6414"), c => c.COMCmd == "PD3");
            Assert.Empty(handler.GetFilteredCommandCanList("9999"));

            string[] groups = handler.GetFilteredCommandGroupList(dad);
            // Comparing the list with its Distinct form shows that each group appears once, in its
            // first-seen order.
            Assert.Equal(groups.Distinct(), groups);
            Assert.Contains("Calibration", groups);
            // The Filter group keeps table order, FM before FL.
            Assert.Equal(new[] { "FM", "FL" }, handler.GetFilteredCommandInfoListForGroup(dad, "Filter").Select(c => c.COMCmd));
        }

        [Fact]
        public void DropFillingCorrectionTrimsAndRenamesThe1434List()
        {
            CommandInfoHandler handler = new CommandInfoHandler();
            handler.InitInfoLists();
            using (CommandSelectorCANimp dialog = new CommandSelectorCANimp(null, "1436", handler))
            {
                dialog.m_CommandInfoList = handler.GetFilteredCommandCanList("1434");
                int count = dialog.m_CommandInfoList.Length;
                dialog.CorrectForDropFillingDAD();
                // The 1434 list loses exactly the six codes named below, and PD4 and PD11 get new
                // texts.
                Assert.Equal(count - 6, dialog.m_CommandInfoList.Length);
                Assert.DoesNotContain(dialog.m_CommandInfoList, c => new[] { "PD3", "PD5", "PD19", "PD20", "PD21", "PD22" }.Contains(c.COMCmd));
                Assert.Equal("Delay after re-fill", dialog.m_CommandInfoList.Single(c => c.COMCmd == "PD4").CmdTxt);
                Assert.Equal("Hopper weight upper", dialog.m_CommandInfoList.Single(c => c.COMCmd == "PD11").CmdTxt);

                // a list that lacks one of the codes is left as it was
                CommandInfo[] plain = handler.GetFilteredCommandCanList("1430");
                dialog.m_CommandInfoList = plain;
                dialog.CorrectForDropFillingDAD();
                // Assert.Same shows that a list lacking one of the codes is left as the same
                // array, not a trimmed copy.
                Assert.Same(plain, dialog.m_CommandInfoList);
            }
        }

        [Fact]
        public void CalibrationDialogWritesSettingsCalibratesZeroAndSavesTheCalibration()
        {
            MainForm form = Connect("DAD 143");
            Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "617.3"));
            CommandSelectorCANimp dialog = new CommandSelectorCANimp(form, "1430", form.m_CommandInfoHandler);
            UI.Set(form, "m_CommandSelectorCANimp", dialog);
            dialog.Show();
            CalibrationDialogCyc calibration = new CalibrationDialogCyc(dialog);
            UI.Set(dialog, "m_CalibrationDialogCyc", calibration);
            dialog.m_FromCalibrationDialog = true;
            calibration.Show();
            // The dialog reads all parameters on show. The zero calibration button is enabled only
            // once that has finished.
            Assert.True(UI.Pump(() => UI.Get<Button>(calibration, "CalibrateZeroButton").Enabled, 10000));
            TextBox status = UI.Get<TextBox>(calibration, "WaitWritingTextBox");

            // Filter and motion: FM, FL, NR, NT written, then saved with WP
            UI.Get<TextBox>(calibration, "NoMotionTimeTextBox").Text = "800";
            // Every step runs inside one UI.Modal, so every message box that comes up is collected
            // in messages and checked afterwards.
            List<string> messages = UI.Modal(() =>
            {
                UI.Click(calibration, "WriteSettingsButton_Click");
                Assert.True(UI.Pump(() => UI.Get<Button>(calibration, "SaveSettingsButton").Enabled));
                UI.Click(calibration, "SaveSettingsButton_Click");
                UI.Pump(500);

                // Zero: CB2, CE, CZ, GS, then AZ, AG and CV read again; the scale then shows 0
                UI.Click(calibration, "CalibrateZeroButton_Click");
                Assert.True(UI.Pump(() => status.Text == "CALIBRATING ZERO DONE." && UI.Get<Button>(calibration, "SaveCalibrationButton").Enabled, 10000), status.Text);
                Assert.True(UI.Pump(() => Text(form, "CyclicData1TextBox") == "0.0"));

                UI.Click(calibration, "SaveCalibrationButton_Click");
                // The save is followed by a re-read. TAC going back to 2 shows that the re-read
                // finished, and the pump after it lets the last message appear.
                Assert.True(UI.Pump(() => UI.Get<TextBox>(calibration, "TacTextBox").Text == "2", 5000));
                UI.Pump(500);
            });
            Assert.Contains(messages, m => m.Contains("Calibration is saved."));
            // The no-motion time written at the start is still 800 after the save and the
            // re-reads.
            Assert.Equal("800", UI.Get<TextBox>(calibration, "NoMotionTimeTextBox").Text);

            // An illegal ZR, then one out of range: entering another box names the range
            TextBox zeroRange = UI.Get<TextBox>(calibration, "ZR_TextBox");
            // Illegal text is reported as soon as it is typed, so that change runs inside
            // UI.Modal.
            UI.Modal(() => zeroRange.Text = "abc");
            zeroRange.Text = "500";
            // The enter handler of the ZI box is called with that box as sender, as when the user
            // moves into it. The range of the out-of-range ZR is reported then, not when it was
            // typed.
            Assert.Contains("value is out of range!", string.Join("|", UI.Modal(() => UI.Call(calibration, "CalibrationCommandBox_Enter", UI.Get<TextBox>(calibration, "ZI_TextBox"), EventArgs.Empty))));
            calibration.Close();
            dialog.m_FromCalibrationDialog = false;
            dialog.Close();
            form.Close();
        }
    }
}
