/*
 * Shows the CAN command parameters of one device, or of a module picked from a list, and lets the
 * user read, write and save their values through the parent MainForm. The form runs in one of two
 * modes: module mode, with a ModuleInfo array and the Modules list, or single-device mode, with a
 * fixed device id and the Modules box disabled. Data flows from the module list to the command
 * list, which is filtered per device id, then to the overview and groups views, and finally into
 * the names view, whose values are read live from the device. m_IndexChangedFrom records which
 * list the user last entered, so a selection made by code in one list updates the others without
 * echoing back. m_TextIsEdited, set when the value box gains focus, decides whether Write and Save
 * are enabled and whether leaving triggers an unwritten-value warning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EtherCAT_Viewer
{
    public partial class CommandSelectorCANexp : Form
    {
        /// <summary>
        /// Shown in the value column for write-only commands instead of a device read. When a row
        /// is selected, this text is recognised and replaced by "0" in the edit box.
        /// </summary>
        public const string WROnlyStr = "Write Only";

        /// <summary>
        /// Performs every device read and write, and holds m_CurrentModule and m_CurrentIndex,
        /// which this form sets and reads back.
        /// </summary>
        public MainForm m_Parent;
        /// <summary>
        /// Group names taken from m_CommandInfoList; the groups view is built from these.
        /// </summary>
        string[] m_CommandGroups;
        /// <summary>
        /// Commands for the current device after id mapping. Each row in the overview and names
        /// views keeps one of these entries in its Tag.
        /// </summary>
        public CommandInfo[] m_CommandInfoList;
        string m_ParameterEnterValue;
        /// <summary>
        /// Text of the value box when it last lost focus; CheckValueWritten quotes it in its
        /// warning.
        /// </summary>
        string m_ParameterLeaveValue;
        /// <summary>
        /// Set when the value box gains focus and cleared whenever the box is filled by code.
        /// TextChanged only enables Write/Save while this is true.
        /// </summary>
        bool m_TextIsEdited;
        /// <summary>
        /// Overview row selected when the value box gained focus, or -1 if none was selected. It
        /// lets the warning name the command even after the selection has moved.
        /// </summary>
        int m_CurrentCommandsOverviewIndex;
        /// <summary>
        /// Which list the user last entered. Each SelectedIndexChanged handler pushes its selection
        /// to the other lists only when it matches this flag.
        /// </summary>
        IndexChangedFrom m_IndexChangedFrom;
        CommandInfoHandler m_CommandInfoHandler;
        /// <summary>
        /// Null in single-device mode; LoadCommandInfoList and the load handler use this to pick
        /// their branch.
        /// </summary>
        ModuleInfo[] m_ModuleInfoList;
        public string m_DeviceId;
        /// <summary>
        /// Mirrors IntHexCheckbox. When set, integer values are shown in hex and typed values are
        /// parsed as hex.
        /// </summary>
        bool m_ValueAsHex;

        /// <summary>
        /// Module mode. The device id comes from whichever module is selected in the Modules list.
        /// </summary>
        public CommandSelectorCANexp(MainForm parent, ModuleInfo[] moduleInfoList, CommandInfoHandler commandInfoHandler)
        {
          InitializeComponent();
          m_Parent = parent;
          m_ModuleInfoList = moduleInfoList;
          m_CommandInfoHandler = commandInfoHandler;
        }

        /// <summary>
        /// Single-device mode. The Modules list stays empty and disabled, and deviceId fixes the
        /// command set.
        /// </summary>
        public CommandSelectorCANexp(MainForm parent, string deviceId, CommandInfoHandler commandInfoHandler)
        {
          InitializeComponent();
          m_Parent = parent;
          m_ModuleInfoList = null;
          m_DeviceId = deviceId;
          m_CommandInfoHandler = commandInfoHandler;
        }

        private void CommandSelector_Load(object sender, EventArgs e)
        {
          try
          { // Exact column width
            // Each adjusted index is the last column of its view. HeaderSize sizing stretches that
            // last column to fill the remaining width, and subtracting 21 pixels narrows it by
            // that amount.
            this.CommandsOverviewListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.CommandsOverviewListView.Columns[8].Width -= 21;
            this.ModulesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.ModulesListView.Columns[1].Width -= 21;
            this.CommandGroupsListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.CommandGroupsListView.Columns[0].Width -= 21;
            this.CommandNamesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.CommandNamesListView.Columns[4].Width -= 21;
            EnableWriteValueButtons(false);
            // In module mode, commands are not loaded here. LoadModulesListView selects a module
            // row, and that row's selection handler loads them.
            if (m_ModuleInfoList != null)
              LoadModulesListView();
            else
            {
              ModulesGroupBox.Enabled = false;
              LoadCommandInfoList();
            }
            SetValueFieldsVisible(false);
          }
          catch
          {
            MessageBox.Show("Error showing commands");
          }
        }

        /// <summary>
        /// Adjusts m_CommandInfoList for one device variant. It removes PD3, PD5 and PD19 to PD22,
        /// and renames PD4, PD10, PD11 and PD12 (CmdTxt and ShortDesc). The work is done on a
        /// separate list and assigned only at the end. If any of these commands is missing,
        /// FindIndex returns -1 and RemoveAt throws, the empty catch swallows it, and
        /// m_CommandInfoList is left as it was.
        /// </summary>
        public void CorrectForDropFillingDAD()
        {
          List<CommandInfo> cmdInfList = m_CommandInfoList.ToList();
          try
          {
            cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD3"));
            CommandInfo replaceCommandInfo = cmdInfList.First(comInf => comInf.COMCmd == "PD4");
            replaceCommandInfo.CmdTxt = "Delay after re-fill";
            replaceCommandInfo.ShortDesc = "PD4 - Delay after re-fill";
            // The edited entry is removed and reinserted at the same index, so the list order is
            // kept.
            int index = cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD4");
            cmdInfList.RemoveAt(index);
            cmdInfList.Insert(index, replaceCommandInfo);
            cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD5"));
            replaceCommandInfo = cmdInfList.First(comInf => comInf.COMCmd == "PD10");
            replaceCommandInfo.CmdTxt = "Hopper weight lower";
            replaceCommandInfo.ShortDesc = "PD10 - Hopper weight lower level";
            index = cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD10");
            cmdInfList.RemoveAt(index);
            cmdInfList.Insert(index, replaceCommandInfo);
            replaceCommandInfo = cmdInfList.First(comInf => comInf.COMCmd == "PD11");
            replaceCommandInfo.CmdTxt = "Hopper weight upper";
            replaceCommandInfo.ShortDesc = "PD11 - Hopper weight upper level";
            index = cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD11");
            cmdInfList.RemoveAt(index);
            cmdInfList.Insert(index, replaceCommandInfo);
            replaceCommandInfo = cmdInfList.First(comInf => comInf.COMCmd == "PD12");
            replaceCommandInfo.CmdTxt = "Re-weighing threshold";
            replaceCommandInfo.ShortDesc = "PD12 - Re-weighing threshold";
            index = cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD12");
            cmdInfList.RemoveAt(index);
            cmdInfList.Insert(index, replaceCommandInfo);
            cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD19"));
            cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD20"));
            cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD21"));
            cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD22"));
            m_CommandInfoList = cmdInfList.ToArray();

          }
          catch
          {
          }
        }

        /// <summary>
        /// Builds the command set for the current device, then fills the overview and groups views
        /// from it. Several device ids share one command list. For example, 1510, 1520 and 1790 all
        /// load the list for 6410. Ids 1516/1526 (via 6416) and 1436 load the 6414 or 1434 list and
        /// then go through CorrectForDropFillingDAD.
        /// </summary>
        private void LoadCommandInfoList()
        {
          if (m_ModuleInfoList != null)
          {
            // The module's id is mapped in a local, so the id mapping below never changes the
            // form's m_DeviceId. It needs a selected module, otherwise SelectedItems[0] throws.
            String deviceId = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].DeviceId;
            // The title shows the id before mapping, so a 1520 module is titled "Commands View for
            // 1520" even though the 6410 list is loaded.
            this.Text = "Commands View for " + deviceId.ToString();
            if ((deviceId == "1510") || (deviceId == "1520") || (deviceId == "1790"))
              deviceId = "6410";
            else if ((deviceId == "1514") || (deviceId == "1524"))
              deviceId = "6414";
            else if ((deviceId == "1516") || (deviceId == "1526"))
              deviceId = "6416";
            if (deviceId == "6416")
            {
              deviceId = "6414";
              m_CommandInfoList = m_CommandInfoHandler.GetFilteredCommandCanList(deviceId);
              CorrectForDropFillingDAD();
            }
            else
              m_CommandInfoList = m_CommandInfoHandler.GetFilteredCommandCanList(deviceId);
          }
          else
          {
            this.Text = "Commands View for " + m_DeviceId.ToString();
            // Here the field m_DeviceId itself is overwritten with "1434", after the title has
            // already been set from the original id.
            if (m_DeviceId == "1436")
            {
              m_DeviceId = "1434";
              m_CommandInfoList = m_CommandInfoHandler.GetFilteredCommandCanList(m_DeviceId);
              CorrectForDropFillingDAD();
            }
            else
              m_CommandInfoList = m_CommandInfoHandler.GetFilteredCommandCanList(m_DeviceId);
          }
          // Groups are derived from the filtered list, so only groups that have at least one
          // command for this device appear.
          m_CommandGroups = m_CommandInfoHandler.GetFilteredCommandGroupList(m_CommandInfoList);
          LoadCommandsOverviewListView();
          LoadCommandGroupsListView();
          // Resets the source flag, so the next overview selection is treated as user-driven and
          // cascades to the other lists.
          m_IndexChangedFrom = IndexChangedFrom.CommandOverview;
        }

        private void LoadCommandsOverviewListView()
        {
          this.CommandsOverviewListView.Items.Clear();
          // The overview sorts ascending on its first column (group name), so rows end up ordered
          // by group whatever order m_CommandInfoList has.
          foreach (CommandInfo commandInfo in m_CommandInfoList)
            AddItemToCommandsOverviewListView(commandInfo, false);
          this.CommandsOverviewListView.Update();
          this.CommandsOverviewListView.Focus();
        }

        /// <summary>
        /// The module number is formatted as "D2" (7 becomes "07"), so the ascending text sort also
        /// orders modules 0 to 99 numerically.
        /// </summary>
        private void LoadModulesListView()
        {
            this.ModulesListView.Items.Clear();
            foreach (ModuleInfo moduleInfo in m_ModuleInfoList)
                AddItemToModulesListView(moduleInfo);
            this.ModulesListView.Update();
            // Reselects the module the parent last used. This raises
            // ModulesListView_SelectedIndexChanged, which loads that module's commands. Its index
            // must be inside the list.
            this.ModulesListView.Items[m_Parent.m_CurrentIndex].Selected = true;
        }

        private void LoadCommandGroupsListView()
        {
            this.CommandGroupsListView.Items.Clear();
            foreach (string commandGroup in m_CommandGroups)
            {
              // AutoTx and Testequipment groups are never offered for selection, though their
              // commands still appear in the overview.
              if ((commandGroup != "AutoTx") && (commandGroup != "Testequipment"))
                AddItemToCommandGroupsListView(commandGroup);
            }
            this.CommandGroupsListView.Update();
        }

        /// <summary>
        /// Disabling also clears the pending edit: the text, the edited flag, the calibrate and
        /// save buttons, and Write/Save. Enabling only opens the label and value box, and even then
        /// not while CalibrateEnableButton is visible. Write/Save stay disabled until the text is
        /// changed.
        /// </summary>
        private void EnableWriteValueButtons(bool enable)
        {
            if (!enable)
            {
                m_TextIsEdited = false;
                WriteValueTextBox.Text = "";
                m_ParameterEnterValue = "";
                CalibrateEnableButton.Visible = false;
                SaveValueButton.Visible = false;
                EnableWriteSaveButtons(false);
            }
            WriteValueLabel.Enabled = enable && !CalibrateEnableButton.Visible;
            WriteValueTextBox.Enabled = enable && !CalibrateEnableButton.Visible;
        }

        private void EnableWriteSaveButtons(bool enable)
        {
            SaveValueButton.Enabled = enable;
            WriteValueButton.Enabled = enable;
        }

        /// <summary>
        /// Controls only visibility. Enabled state is managed separately by EnableWriteValueButtons
        /// and EnableWriteSaveButtons.
        /// </summary>
        private void SetValueFieldsVisible(bool enable)
        {
            WriteValueLabel.Visible = enable;
            WriteValueTextBox.Visible = enable;
            SaveValueButton.Visible = enable;
            WriteValueButton.Visible = enable;
        }

        /// <summary>
        /// Warns once when focus moves on with an edited value that was never written. Write stays
        /// enabled after an edit until a successful write disables it, which is how an unwritten
        /// value is detected. The textbox's Leave runs before the next control's Enter, so
        /// m_ParameterLeaveValue already holds the text that was left.
        /// </summary>
        private void CheckValueWritten()
        {
            if (WriteValueButton.Enabled && m_TextIsEdited)
            {
                string message = "";
                if (m_CurrentCommandsOverviewIndex >= 0)
                {
                    CommandInfo commandInfo = (CommandInfo)this.CommandsOverviewListView.Items[m_CurrentCommandsOverviewIndex].Tag;
                    message = " for command " + commandInfo.COMCmd;
                }
                MessageBox.Show("Warning!\r\nParameter with value " + m_ParameterLeaveValue + message + " was not written!");
            }
        }

        /// <summary>
        /// Commands for which WriteValueButton_Click asks the user to confirm before writing.
        /// </summary>
        private bool CriticalCommand(string command)
        {
            switch (command)
            {
                case "AS":
                case "CS":
                case "FD":
                case "SL":
                case "SS":
                case "WP":
                    return true;
                default:
                    return false;
            }
        }

        private bool StringBitCommand(string command)
        {
            switch (command)
            {
                case "IM":
                case "IN":
                case "IO":
                case "OM":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Subitems follow the overview's column order: group, name, command, min, max, type,
        /// access, protection, description. The Tag keeps the CommandInfo for the selection
        /// handlers.
        /// </summary>
        public void AddItemToCommandsOverviewListView(CommandInfo commandInfo, bool all)
        {
            ListViewItem item = new ListViewItem(commandInfo.CmdGroup);
            item.SubItems.Add(commandInfo.CmdTxt);
            item.SubItems.Add(commandInfo.COMCmd);
            item.SubItems.Add(commandInfo.deviceCanCommand.Min);
            item.SubItems.Add(commandInfo.deviceCanCommand.Max);
            item.SubItems.Add(commandInfo.deviceCanCommand.DataType);
            item.SubItems.Add(commandInfo.CmdAccess);
            item.SubItems.Add(commandInfo.Protect);
            item.SubItems.Add(commandInfo.ShortDesc);
            item.Tag = commandInfo;
            item.EnsureVisible();
            this.CommandsOverviewListView.Items.Add(item);
        }

        public void AddItemToModulesListView(ModuleInfo moduleInfo)
        {
            ListViewItem item = new ListViewItem(moduleInfo.ModuleNumber.ToString("D2"));
            item.SubItems.Add(moduleInfo.DeviceId);
            item.Tag = moduleInfo;
            item.EnsureVisible();
            this.ModulesListView.Items.Add(item);
        }
        
        /// <summary>
        /// Only the label of "DigitalIO" is changed. The Tag keeps the raw group name, which the
        /// handlers compare with CmdGroup.
        /// </summary>
        public void AddItemToCommandGroupsListView(string commandGroup)
        {
            ListViewItem item;
            if (commandGroup == "DigitalIO")
                item = new ListViewItem("Digital IO");
            else
                item = new ListViewItem(commandGroup);
            item.Tag = commandGroup;
            item.EnsureVisible();
            this.CommandGroupsListView.Items.Add(item);
        }

        /// <summary>
        /// Index and subindex are shown as zero-padded hex, so index 8192 with subindex 3 becomes
        /// "0x2000" and "0x03". The value is subitem 4, which the selection, write and edit code
        /// read and overwrite.
        /// </summary>
        public void AddItemToCommandNamesListView(CommandInfo commandInfo, string value)
        {
            ListViewItem item = new ListViewItem(commandInfo.CmdTxt);
            item.SubItems.Add("0x" + commandInfo.deviceCanCommand.Index.ToString("X4"));
            item.SubItems.Add("0x" + commandInfo.deviceCanCommand.Subindex.ToString("X2"));
            item.SubItems.Add(commandInfo.COMCmd);
            item.SubItems.Add(value);
            item.Tag = commandInfo;
            item.EnsureVisible();
            this.CommandNamesListView.Items.Add(item);
        }

        /// <summary>
        /// First throws when no command matches. The exception is swallowed and
        /// default(CommandInfo) is returned, so callers receive a default entry instead of an
        /// exception.
        /// </summary>
        private CommandInfo GetCommandInfo(string commandString)
        {
            try
            {
                return m_CommandInfoList.First(comInf => comInf.COMCmd == commandString);
            }
            catch
            {
            }
            return default(CommandInfo);
        }

        /// <summary>
        /// A write-only command ("W") is never read from the device. It is listed with WROnlyStr,
        /// and true tells the caller to skip the read.
        /// </summary>
        public bool CheckForAddCommandNamesSpecial(CommandInfo commandInfo)
        {
            if (commandInfo.CmdAccess == "W")
            {
                AddItemToCommandNamesListView(commandInfo, WROnlyStr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the names view with one live device read per readable command, from the module
        /// in m_Parent.m_CurrentModule. A failed read shows "ERR", and selecting that row later
        /// leaves the value box disabled. An exception stops the loop silently, leaving only the
        /// rows added so far.
        /// </summary>
        public void UpdateCommandNamesListView(CommandInfo[] commandInfoList)
        {
            try
            {
                this.CommandNamesListView.Items.Clear();
                foreach (CommandInfo commandInfo in commandInfoList)
                {
                    if (!CheckForAddCommandNamesSpecial(commandInfo))
                    {
                        string value;
                        int intValue;
                        bool readOK = m_Parent.ReadCommandValue(commandInfo, m_Parent.m_CurrentModule, out value);
                        if (readOK)
                        {
                            // Hex display skips REAL, IV and ID, e.g. "255" shows as "FF". A value
                            // that is not an Int32 is shown as read.
                            if (m_ValueAsHex && (commandInfo.deviceCanCommand.DataType != "REAL") && (commandInfo.COMCmd != "IV") && (commandInfo.COMCmd != "ID") && int.TryParse(value, out intValue))
                              value = intValue.ToString("X");
                        }    
                        else
                          value = "ERR";
                        AddItemToCommandNamesListView(commandInfo, value);
                    }
                }
                if (this.CommandNamesListView.Items.Count > 0)
                    this.CommandNamesListView.Update();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only acts when the user is working in the overview. The group is selected first: that
        /// raises the groups handler, which rebuilds the names view, and the matching command is
        /// searched for only after that. Reversing the two loops would search the old names list.
        /// </summary>
        private void CommandsOverviewListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CommandsOverviewListView.SelectedItems.Count > 0)
            {
                try
                {
                    string commandGroup = ((CommandInfo)this.CommandsOverviewListView.SelectedItems[0].Tag).CmdGroup;
                    string command = ((CommandInfo)this.CommandsOverviewListView.SelectedItems[0].Tag).COMCmd;
                    if (m_IndexChangedFrom == IndexChangedFrom.CommandOverview)
                    {
                        foreach (ListViewItem item in CommandGroupsListView.Items)
                        {
                            if ((string)item.Tag == commandGroup)
                            {
                                item.Selected = true;
                                item.EnsureVisible();
                                break;
                            }
                        }
                        foreach (ListViewItem item in CommandNamesListView.Items)
                        {
                            if (((CommandInfo)item.Tag).COMCmd == command)
                            {
                                item.Selected = true;
                                item.EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Stores the chosen module in the parent, where reads and writes use it and the next
        /// LoadModulesListView reselects it. The names view is emptied, and Refresh and hex stay
        /// disabled until a group is picked.
        /// </summary>
        private void ModulesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ModulesListView.SelectedItems.Count > 0)
            {
                try
                {
                    m_Parent.m_CurrentModule = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].ModuleNumber;
                    m_Parent.m_CurrentIndex = ModulesListView.SelectedItems[0].Index;
                    LoadCommandInfoList();
                    this.CommandNamesListView.Items.Clear();
                    RefreshButton.Enabled = false;
                    IntHexCheckbox.Enabled = false;
                }
                catch
                {
                    MessageBox.Show("Error reading modules info");
                }
            }
        }

        /// <summary>
        /// With only one row selectable, moving to another group raises this event once with
        /// nothing selected, and the else branch clears the names view. The event then fires again
        /// for the new row.
        /// </summary>
        private void CommandGroupsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CommandGroupsListView.SelectedItems.Count > 0)
            {
                try
                {
                    string commandGroup = (string)this.CommandGroupsListView.SelectedItems[0].Tag;
                    CommandInfo[] commandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoListForGroup(m_CommandInfoList, commandGroup);
                    if (m_IndexChangedFrom == IndexChangedFrom.CommandGroups)
                    {
                        foreach (ListViewItem item in CommandsOverviewListView.Items)
                        {
                            if (((CommandInfo)item.Tag).CmdGroup == commandGroup)
                            {
                                item.Selected = true;
                                item.EnsureVisible();
                                break;
                            }
                        }
                        if (CommandsOverviewListView.SelectedItems.Count > 0)
                        {
                            // Scrolling to the last row first means the next TopItem assignment
                            // scrolls upward, which puts the group's first row at the top of the
                            // view.
                            this.CommandsOverviewListView.TopItem = CommandsOverviewListView.Items[CommandsOverviewListView.Items.Count - 1];
                            this.CommandsOverviewListView.TopItem = CommandsOverviewListView.SelectedItems[0];
                        }
                    }
                    // A change caused from the names list leaves the names view as it is, so the
                    // row being edited keeps its place and value.
                    if ((m_IndexChangedFrom == IndexChangedFrom.CommandGroups) || (m_IndexChangedFrom == IndexChangedFrom.CommandOverview))
                        UpdateCommandNamesListView(commandInfoList);
                    CalibrateEnableButton.Visible = false;
                    SaveValueButton.Visible = false;
                    RefreshButton.Enabled = true;
                    IntHexCheckbox.Enabled = true;
                }
                catch
                {
                    MessageBox.Show("Error reading command values");
                }
            }
            else
            {
                this.CommandNamesListView.Items.Clear();
                RefreshButton.Enabled = false;
                IntHexCheckbox.Enabled = false;
                EnableWriteValueButtons(false);
            }
        }

        /// <summary>
        /// Sets up the write controls for the chosen command. Read-only commands hide the value
        /// fields. BOOL commands get a single Write button that sends the Min value. Other types
        /// copy the row's current value into the edit box. A "Tac" protection shows Calibrate
        /// Enable, which must be pressed before Write or typing is allowed.
        /// </summary>
        private void CommandNamesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CommandNamesListView.SelectedItems.Count > 0)
            {
                try
                {
                    CommandInfo commandInfo = (CommandInfo)this.CommandNamesListView.SelectedItems[0].Tag;
                    if ((commandInfo.CmdAccess == "W") || (commandInfo.CmdAccess == "RW"))
                    {
                        WriteValueButton.Visible = true;
                        CalibrateEnableButton.Visible = commandInfo.Protect == "Tac";
                        if (commandInfo.SaveCmd != "")
                        {
                            SaveValueButton.Visible = true;
                            SaveValueButton.Enabled = true;
                            // Keeps the two characters after the first of SaveCmd, so "ABCD" gives
                            // "BC". SaveValueButton_Click uses this as a COMCmd. A SaveCmd shorter
                            // than three characters throws, and the exception is swallowed.
                            SaveValueButton.Tag = commandInfo.SaveCmd.Substring(1, 2);
                            SaveValueButton.Text = "Save Value (" + commandInfo.SaveCmd.Substring(1, 2) + ")";
                        }
                        else
                            SaveValueButton.Visible = false;
                        switch (commandInfo.deviceCanCommand.DataType)
                        {
                            case "BOOL": // Buttons
                                WriteValueTextBox.Visible = false;
                                WriteValueLabel.Visible = false;
                                WriteValueButton.Text = "Write";
                                EnableWriteSaveButtons(!CalibrateEnableButton.Visible);
                                break;
                            default:
                                WriteValueButton.Text = "Write Value";
                                WriteValueTextBox.Visible = true;
                                WriteValueLabel.Visible = true;
                                // Cleared before filling the box, so the TextChanged raised by
                                // this assignment does not enable Write/Save.
                                m_TextIsEdited = false;
                                WriteValueTextBox.Text = CommandNamesListView.SelectedItems[0].SubItems[4].Text;
                                if (WROnlyStr == WriteValueTextBox.Text)
                                    WriteValueTextBox.Text = "0";
                                m_ParameterEnterValue = WriteValueTextBox.Text;
                                // A row that failed to read ("ERR") cannot be edited.
                                EnableWriteValueButtons(WriteValueTextBox.Text != "ERR");
                                EnableWriteSaveButtons(false); // Gets enabled if text is actually edited
                                break;
                        }
                    }
                    else
                    {
                        EnableWriteValueButtons(false);
                        SetValueFieldsVisible(false);
                    }
                    // Returns early when the overview already shows this command, so the overview
                    // is not reselected and does not scroll.
                    if (CommandsOverviewListView.SelectedItems.Count > 0)
                    {
                       string command = ((CommandInfo)this.CommandsOverviewListView.SelectedItems[0].Tag).COMCmd;
                       if (command == commandInfo.COMCmd)
                         return;
                    }
                    if (m_IndexChangedFrom == IndexChangedFrom.CommandNames)
                    {
                        foreach (ListViewItem item in CommandsOverviewListView.Items)
                        {
                            if (((CommandInfo)item.Tag).COMCmd == commandInfo.COMCmd)
                            {
                                item.Selected = true;
                                item.EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                EnableWriteSaveButtons(false);
                EnableWriteValueButtons(false);
            }
        }
        /// <summary>
        /// Only edits made after the box gained focus count. Text set by code while m_TextIsEdited
        /// is false does not enable Write/Save.
        /// </summary>
        private void WriteValueTextBox_TextChanged(object sender, System.EventArgs e)
        {
            if (m_TextIsEdited)
            {
                EnableWriteSaveButtons(true);
            }
        }

        /// <summary>
        /// Accepts a value only if it parses as an int (hex when m_ValueAsHex is set, so "1F" is
        /// 31) and Min &lt;= value &lt;= Max, with both bounds included. Min and Max are always
        /// parsed as decimal ints. A command whose Min or Max is not an integer, such as "0.5", is
        /// rejected with "Bad minimum value!" or "Bad maximum value!". Each rejection shows its own
        /// message box and returns false.
        /// </summary>
        public bool CheckWriteValueValid(CommandInfo commandInfo, String writeValStr)
        {
          try
          {
            try
            {
              int writeValInt, minVal, maxVal;
              bool parsingSucessfull = false;
              if (m_ValueAsHex)
              {
                try
                {
                  writeValInt = int.Parse(writeValStr, System.Globalization.NumberStyles.AllowHexSpecifier);
                  parsingSucessfull = true;
                }
                catch 
                {
                  writeValInt = 0;
                  parsingSucessfull = false;
                }
              }
              else
                parsingSucessfull = int.TryParse(writeValStr, out writeValInt);
              if (parsingSucessfull)
              {
                if (int.TryParse(commandInfo.deviceCanCommand.Min, out minVal))
                {
                  if (minVal > writeValInt)
                  {
                    MessageBox.Show("Command value out of range!");
                    return false;
                  }
                  else if (int.TryParse(commandInfo.deviceCanCommand.Max, out maxVal))
                  {
                    if (maxVal < writeValInt)
                    {
                      MessageBox.Show("Command value out of range!");
                      return false;
                    }
                    return true;
                  }
                  else
                    MessageBox.Show("Bad maximum value!");
                }
                else
                  MessageBox.Show("Bad minimum value!");
              }
              else
                MessageBox.Show("Illegal command value!");
              return false;
            }
            catch
            {
            }
            return false;
          }
          catch
          {
          }
          return false;
        }

        /// <summary>
        /// Swaps the value field for the "WRITING. WAIT!" box while a write is in progress.
        /// Afterwards the value field comes back only for non-BOOL commands, whose BOOL rows never
        /// show it.
        /// </summary>
        public void ShowWriteWait(bool showWriteWait, bool accessTypeBool)
        {
            if (showWriteWait)
            {
                WriteValueLabel.Visible = false;
                WriteValueTextBox.Visible = false;
                WaitWritingTextBox.Visible = true;
            }
            else
            {
                WaitWritingTextBox.Visible = false;
                if (!accessTypeBool)
                {
                    WriteValueLabel.Visible = true;
                    WriteValueTextBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// The row's Tag gives the command. Critical commands need a Yes first. BOOL commands send
        /// their Min value. Other commands are validated and, in hex mode, converted to decimal
        /// before sending, so "1F" is sent as "31". On success the value column is updated and
        /// Write is disabled. On failure the box is refocused for correction and Save is disabled.
        /// </summary>
        private void WriteValueButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (CommandNamesListView.SelectedItems.Count > 0)
                {
                    bool writeOK = false;
                    CommandInfo commandInfo = (CommandInfo)this.CommandNamesListView.SelectedItems[0].Tag;
                    if (CriticalCommand(commandInfo.COMCmd))
                    {
                        if (MessageBox.Show("Are you sure, writing this command?", commandInfo.CmdTxt, MessageBoxButtons.YesNo) != DialogResult.Yes)
                            return;
                    }
                    CalibrateEnableButton.Visible = commandInfo.Protect == "Tac";
                    if (CalibrateEnableButton.Visible)
                    {
                        WriteValueLabel.Enabled = false;
                        WriteValueTextBox.Enabled = false;
                    }
                    ShowWriteWait(true, commandInfo.deviceCanCommand.DataType == "BOOL");
                    if (commandInfo.deviceCanCommand.DataType == "BOOL") // Buttons
                    {
                        writeOK = m_Parent.WriteCommandValue(commandInfo.deviceCanCommand.Index, commandInfo.deviceCanCommand.Subindex, m_Parent.m_CurrentModule, commandInfo.deviceCanCommand.Min);
                        // Write stays disabled while Calibrate Enable is showing, so the next
                        // write again requires calibration to be enabled.
                        WriteValueButton.Enabled = !CalibrateEnableButton.Visible;
                    }
                    else if (CheckWriteValueValid(commandInfo, WriteValueTextBox.Text))
                    {
                      string writeValue;
                      // Checks the box directly rather than m_ValueAsHex.
                      // IntHexCheckbox_CheckedChanged keeps the two equal, so the hex parse here
                      // matches the one validated above.
                      if (IntHexCheckbox.Checked)
                        writeValue = int.Parse(WriteValueTextBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier).ToString();
                      else
                        writeValue = WriteValueTextBox.Text;
                      writeOK = m_Parent.WriteCommandValue(commandInfo.deviceCanCommand.Index, commandInfo.deviceCanCommand.Subindex, m_Parent.m_CurrentModule, writeValue);
                    }
                    ShowWriteWait(false, commandInfo.deviceCanCommand.DataType == "BOOL");
                    if (writeOK)
                    {
                        // Write-only rows keep showing WROnlyStr instead of the written value; a
                        // BOOL row shows the Min value that was sent.
                        if (commandInfo.CmdAccess != "W")
                        {
                            this.CommandNamesListView.SelectedItems[0].SubItems[4].Text = (commandInfo.deviceCanCommand.DataType == "BOOL") ? commandInfo.deviceCanCommand.Min : WriteValueTextBox.Text;
                            WriteValueButton.Enabled = false;
                        }
                    }
                    else
                    {
                        if (commandInfo.CmdAccess != "W")
                            WriteValueButton.Enabled = false;
                        if (WriteValueTextBox.Enabled && WriteValueTextBox.Visible)
                            WriteValueTextBox.Select();

                        SaveValueButton.Enabled = false;
                    }
                }
            }
            catch
            {
                MessageBox.Show("Error writing command value");
            }
        }

        /// <summary>
        /// The button gains focus on the mouse press, before Click, so the current value is written
        /// just before the save command runs.
        /// </summary>
        private void SaveValueButton_Enter(object sender, System.EventArgs e)
        {
            WriteValueButton.PerformClick();
        }

        /// <summary>
        /// Looks up the save command stored in the Tag and writes "0" to its index and subindex for
        /// the current module. For "CS", Calibrate Enable is performed first and the names view is
        /// reloaded afterwards. If the lookup or write throws, nothing is reported.
        /// </summary>
        private void SaveValueButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                string writeCommand = (string)SaveValueButton.Tag;
                CommandInfo commandInfo = GetCommandInfo(writeCommand);
                if (commandInfo.COMCmd == "CS") // Calibration save
                    CalibrateEnableButton.PerformClick();
                m_Parent.WriteCommandValue(commandInfo.deviceCanCommand.Index, commandInfo.deviceCanCommand.Subindex, m_Parent.m_CurrentModule, "0");
                EnableWriteSaveButtons(false);
                if (commandInfo.COMCmd == "CS") // Calibration save
                    RefreshButton.PerformClick();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The prompt appears only while an edit is pending, which is the same test
        /// CheckValueWritten uses.
        /// </summary>
        private void ExitButton_Click(object sender, System.EventArgs e)
        {
            if (WriteValueButton.Enabled && m_TextIsEdited)
            {
                if (MessageBox.Show("Parameter value is not written!\r\nDo you want to exit?", "Exit?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            this.Close();
        }

        /// <summary>
        /// Moves straight to the value box after clicking a row, when the box is available for
        /// editing.
        /// </summary>
        private void CommandNamesListView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (WriteValueTextBox.Enabled && WriteValueTextBox.Visible)
                WriteValueTextBox.Select();
        }

        /// <summary>
        /// Reads the "CE" command and writes the same value back to the current module. It then
        /// hides the button and unlocks editing. For BOOL rows, Write/Save are enabled directly.
        /// For other rows, the value box is enabled and focused, and Write/Save wait for an edit.
        /// </summary>
        private void CalibrateEnableButton_Click(object sender, System.EventArgs e)
        {
            CommandInfo commandInfo = GetCommandInfo("CE");
            try
            {
                string value;
                bool readOK = m_Parent.ReadCommandValue(commandInfo, m_Parent.m_CurrentModule, out value);
                if (readOK)
                    m_Parent.WriteCommandValue(commandInfo.deviceCanCommand.Index, commandInfo.deviceCanCommand.Subindex, m_Parent.m_CurrentModule, value);
            }
            catch
            {
            }
            CalibrateEnableButton.Visible = false;
            EnableWriteSaveButtons(!WriteValueTextBox.Visible);
            if (WriteValueTextBox.Visible)
            {
                EnableWriteValueButtons(true);
                WriteValueTextBox.Select();
            }
        }

        /// <summary>
        /// Re-reads every value in the selected group. The names row is reselected by position,
        /// which matches while the rebuilt list has the same rows in the same order. Reselecting
        /// raises the names handler, which reloads the value box from the fresh read. An
        /// out-of-range position throws and is caught.
        /// </summary>
        private void RefreshButton_Click(object sender, System.EventArgs e)
        {
            bool selected = false;
            int selectedCommand = 0;
            CheckValueWritten();
            if (this.CommandGroupsListView.SelectedItems.Count > 0)
            {
                try
                {
                    string commandGroup = (string)this.CommandGroupsListView.SelectedItems[0].Tag;
                    CommandInfo[] commandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoListForGroup(m_CommandInfoList, commandGroup);
                    if (CommandNamesListView.SelectedItems.Count > 0)
                    {
                        selectedCommand = CommandNamesListView.SelectedItems[0].Index;
                        selected = true;
                    }
                    UpdateCommandNamesListView(commandInfoList);
                    if (selected)
                        CommandNamesListView.Items[selectedCommand].Selected = true;
                    RefreshButton.Focus();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The reload redraws integer values in the new format. From then on, typed values are
        /// parsed in that format too.
        /// </summary>
        private void IntHexCheckbox_CheckedChanged(object sender, EventArgs e)
        {
          m_ValueAsHex = IntHexCheckbox.Checked;
          RefreshButton.PerformClick();
        }

        /// <summary>
        /// Key value 13 is Enter. It jumps from the names list into the value box.
        /// </summary>
        private void CommandNamesListView_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if ((e.KeyValue == 13) && WriteValueTextBox.Enabled && WriteValueTextBox.Visible)
            {
                WriteValueTextBox.Select();
            }
        }

        /// <summary>
        /// Entering the box marks any later change as a user edit, so Write/Save enable on the
        /// first keystroke. It also notes which overview row the edit belongs to.
        /// </summary>
        private void WriteValueTextBox_Enter(object sender, EventArgs e)
        {
            m_ParameterEnterValue = WriteValueTextBox.Text;
            m_TextIsEdited = true;
            if (CommandsOverviewListView.SelectedItems.Count > 0)
                m_CurrentCommandsOverviewIndex = CommandsOverviewListView.SelectedItems[0].Index;
            else
                m_CurrentCommandsOverviewIndex = -1;
        }

        /// <summary>
        /// On entering the overview, a pending edit is warned about and the value fields are
        /// hidden. The overview is then anchored on all sides, so it takes extra height when the
        /// form is resized while the lower boxes stay at the bottom.
        /// </summary>
        private void CommandsOverviewListView_Enter(object sender, EventArgs e)
        {
            CheckValueWritten();
            SetValueFieldsVisible(false);
            m_IndexChangedFrom = IndexChangedFrom.CommandOverview;
            CommandsOverviewGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            CommandNamesGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            CommandGroupsGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            ModulesGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        }

        /// <summary>
        /// The group box's Enter fires when focus moves into its list, so entering the groups list
        /// marks it as the selection source.
        /// </summary>
        private void CommandGroupsGroupBox_Enter(object sender, EventArgs e)
        {
            CheckValueWritten();
            SetValueFieldsVisible(false);
            m_IndexChangedFrom = IndexChangedFrom.CommandGroups;
        }

        /// <summary>
        /// The reverse of the overview's anchoring: the overview keeps its height, and the lower
        /// boxes stretch with the form. The value fields are not hidden here, since this list
        /// drives them.
        /// </summary>
        private void CommandNamesListView_Enter(object sender, EventArgs e)
        {
            CheckValueWritten();
            m_IndexChangedFrom = IndexChangedFrom.CommandNames;
            CommandNamesGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            CommandsOverviewGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            CommandGroupsGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            ModulesGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
        }

        private void WriteValueTextBox_Leave(object sender, EventArgs e)
        {
            m_ParameterLeaveValue = WriteValueTextBox.Text;
        }

        /// <summary>
        /// Nothing runs on close. The unwritten-value prompt lives only in ExitButton_Click, so
        /// closing the window by other means does not show it.
        /// </summary>
        private void CommandSelector_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
    }
}
