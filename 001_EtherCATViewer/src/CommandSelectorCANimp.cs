/*
 * Shows the command set of one EtherCAT device and lets the user read and write its values through
 * the parent MainForm, which sends each request and later calls EndReadCommandValue or
 * EndWriteCommandValue with the answer. LoadCommandInfoList builds the command list for the chosen
 * module or device ID and fills the overview and group lists. Selecting a group starts a chain of
 * single reads that fills the names list one reply at a time, with a timer tick between requests.
 * The three lists keep each other's selection in step through m_IndexChangedFrom, and replies are
 * routed to the terminal window or calibration dialog while one of those is open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EtherCAT_Viewer
{
    public partial class CommandSelectorCANimp : Form
    {
        /// <summary>
        /// MainForm that performs every read and write; this form also sets its m_CurrentModule and
        /// m_CurrentIndex, which pick the target module of all later requests.
        /// </summary>
        public MainForm m_Parent;
        /// <summary>
        /// Group names derived from the current command list; the group list leaves out "AutoTx"
        /// and "Testequipment" but their commands still show in the overview.
        /// </summary>
        private string[] m_CommandGroups;
        /// <summary>
        /// Command list for the current device, replaced on each LoadCommandInfoList and possibly
        /// trimmed by CorrectForDropFillingDAD; GetCommandInfo and the group filter search this
        /// array.
        /// </summary>
        public CommandInfo[] m_CommandInfoList;
        private string m_ParameterEnterValue;
        /// <summary>
        /// Text of the value box when it last lost focus, quoted in the "was not written" warning
        /// of CheckValueWritten.
        /// </summary>
        private string m_ParameterLeaveValue;
        /// <summary>
        /// Becomes true when the value box gets focus; TextChanged enables Write only while it is
        /// true, so text set by code before the user enters the box does not count as an edit.
        /// </summary>
        private bool m_TextIsEdited;
        /// <summary>
        /// Overview row that was selected when the value box was entered, or -1 if none;
        /// CheckValueWritten uses it to name the command in its warning.
        /// </summary>
        private int m_CurrentCommandsOverviewIndex;
        /// <summary>
        /// Records which list last received focus; each selection handler copies its selection to
        /// the other lists only when the change started in its own list, which stops the lists from
        /// re-triggering each other.
        /// </summary>
        private IndexChangedFrom m_IndexChangedFrom;
        private CommandInfoHandler m_CommandInfoHandler;
        private ModuleInfo[] m_ModuleInfoList;
        /// <summary>
        /// Group whose values are being read and the position of the entry whose reply is expected
        /// next; EndReadCommandValue and the timer tick both depend on this index.
        /// </summary>
        private CommandInfo[] m_CurrentGroupCommandInfoList;
        private int m_CurrentGroupCommandInfoListIndex;
        /// <summary>
        /// Raised just before a Write Value request so EndWriteCommandValue updates the names row
        /// and buttons only for that reply, not for Save or Calibrate Enable writes.
        /// </summary>
        private bool m_FromWriteValue;
        /// <summary>
        /// Command captured when Write is clicked, read back when the write answer arrives.
        /// </summary>
        private CommandInfo m_CurrentCommandInfo;
        /// <summary>
        /// Device ID used to fetch commands; LoadCommandInfoList may replace it with a substitute
        /// ID, so after loading it can differ from the ID shown in the title.
        /// </summary>
        public string m_DeviceId;
        /// <summary>
        /// Row to select again once a Reload All finishes; set by RefreshButton_Click and consumed
        /// at the end of the read chain.
        /// </summary>
        private bool m_ItemSelected;
        private int m_Selectedindex;
        /// <summary>
        /// While true, read and write answers go to the terminal window instead of the names list.
        /// </summary>
        private bool m_FromTerminalView;
        /// <summary>
        /// Checked before m_FromTerminalView in both answer handlers, so the calibration dialog
        /// takes precedence if both are set.
        /// </summary>
        public bool m_FromCalibrationDialog;
        private CalibrationDialogCyc m_CalibrationDialogCyc;
        private TerminalWindowCAN m_TerminalWindowCAN;

        public System.Drawing.Color m_LoadStable;

        /// <summary>
        /// Mirrors IntHexCheckbox; controls how integer reads are displayed and how typed values
        /// are parsed in CheckWriteValueValid.
        /// </summary>
        private bool m_ValueAsHex = false;
        /// <summary>
        /// Set by Save Value for CS: the group is reloaded when the CS write is answered.
        /// </summary>
        private bool m_ReloadAfterSave;

        // Constructors
        public CommandSelectorCANimp(MainForm parent, ModuleInfo[] moduleInfoList, CommandInfoHandler commandInfoHandler)
        {
            // With a module list the device ID is not known yet; it is taken from the selected
            // module during Load.
            InitializeComponent();

            m_Parent = parent;
            m_ModuleInfoList = moduleInfoList;
            m_CommandInfoHandler = commandInfoHandler;
        }
        /// <summary>
        /// Single-device form: m_ModuleInfoList stays null, so Load disables the modules box and
        /// loads commands for deviceId directly.
        /// </summary>
        public CommandSelectorCANimp(MainForm parent, string deviceId, CommandInfoHandler commandInfoHandler)
        {
            InitializeComponent();

            m_Parent = parent;
            m_ModuleInfoList = null;
            m_DeviceId = deviceId;
            m_CommandInfoHandler = commandInfoHandler;
        }

        // Form events
        private void CommandSelector_Load(object sender, EventArgs e)
        {
            // Each list is first sized to its headers, then its last column (indexes 8, 1, 0 and 4
            // as built in InitializeComponent) loses 21 pixels; adding or reordering columns needs
            // these indexes changed.
            try 
            {
                CommandsOverviewListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                CommandsOverviewListView.Columns[8].Width -= 21; // Desc

                ModulesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                ModulesListView.Columns[1].Width -= 21;          // Device

                CommandGroupsListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                CommandGroupsListView.Columns[0].Width -= 21;    // Group

                CommandNamesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                CommandNamesListView.Columns[4].Width -= 21;     // Value

                // Clears any edit state and disables Write and Save before anything is loaded.
                EnableWriteValueButtons(false);
                // With modules, LoadModulesListView selects the parent's current module, and that
                // selection event calls LoadCommandInfoList; without modules the list is loaded
                // here.
                if (m_ModuleInfoList != null)
                {
                    LoadModulesListView();
                }
                else
                {
                    ModulesGroupBox.Enabled = false;
                    LoadCommandInfoList();
                }
                SetValueFieldsVisible(false);
            }
            catch
            {
                // Any failure in sizing or loading ends in this message; the form still opens.
                MessageBox.Show("Error showing commands");
            }
        }

        // Device specific patch
        public void CorrectForDropFillingDAD()
        {
            // Removes PD3, PD5 and PD19 to PD22 and renames PD4, PD10, PD11 and PD12. A missing
            // code makes FindIndex return -1 so RemoveAt throws, or makes First throw; the catch
            // then leaves m_CommandInfoList as a whole array unchanged because it is assigned only
            // at the end.
            List<CommandInfo> cmdInfList = m_CommandInfoList.ToList();

            try
            {
                // Remove "PD3" - Hopper empty level
                cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD3"));

                // Rename "PD4" - Delay after re-fill
                CommandInfo edit = cmdInfList.First(comInf => comInf.COMCmd == "PD4");
                // Removing and re-inserting the edited entry at the index it was found keeps the
                // changed entry in the same position, whether CommandInfo is a class or a struct.
                edit.CmdTxt = "Delay after re-fill";
                edit.ShortDesc = "PD4 - Delay after re-fill";
                int newPos = cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD4");
                cmdInfList.RemoveAt(newPos);
                cmdInfList.Insert(newPos, edit);

                // Remove "PD5" - Max Fill Time (Same as re-fill)
                cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD5"));

                // Rename "PD10" - Control Hopper Weight to Hopper final weight
                edit = cmdInfList.First(comInf => comInf.COMCmd == "PD10");
                edit.CmdTxt = "Hopper weight lower";
                edit.ShortDesc = "PD10 - Hopper weight lower level";
                newPos = cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD10");
                cmdInfList.RemoveAt(newPos);
                cmdInfList.Insert(newPos, edit);

                // Rename "PD11" - Hopper weight max
                edit = cmdInfList.First(comInf => comInf.COMCmd == "PD11");
                edit.CmdTxt = "Hopper weight upper";
                edit.ShortDesc = "PD11 - Hopper weight upper level";
                newPos = cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD11");
                cmdInfList.RemoveAt(newPos);
                cmdInfList.Insert(newPos, edit);

                // Rename "PD12" - Hopper Re-weighing Threshold
                edit = cmdInfList.First(comInf => comInf.COMCmd == "PD12");
                edit.CmdTxt = "Re-weighing threshold";
                edit.ShortDesc = "PD12 - Re-weighing threshold";
                newPos = cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD12");
                cmdInfList.RemoveAt(newPos);
                cmdInfList.Insert(newPos, edit);

                // Remove "PD19" - Hopper Counting Mode
                cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD19"));

                // Remove "PD20" - Hopper weight level
                cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD20"));

                // Remove "PD21" - Blower (Same as DAA15)
                cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD21"));

                // Remove "PD22" - Fill upper sensor num
                cmdInfList.RemoveAt(cmdInfList.FindIndex(comInf => comInf.COMCmd == "PD22"));

                // Reached only when every lookup above succeeded.
                m_CommandInfoList = cmdInfList.ToArray();
                return;
            }
            catch
            { }
        }

        // Methods
        private void LoadCommandInfoList()
        {
            if (m_ModuleInfoList != null)
            {
                // Needs a selected module; SelectedItems[0] throws otherwise, which the calling
                // handler catches.
                m_DeviceId = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].DeviceId;
                // The title shows the module's own ID, set before the substitutions below change
                // m_DeviceId.
                Text = "Commands View for " + m_DeviceId.ToString();

                // Device specific patch
                if (m_DeviceId == "1510" || m_DeviceId == "1520" || m_DeviceId == "1790")
                {
                    // Example: a module reporting 1526 maps to 6416 in the next branch, and 6416
                    // is then loaded as 6414 with the PD corrections applied.
                    m_DeviceId = "6410";
                }
                else if (m_DeviceId == "1514" || m_DeviceId == "1524")
                {
                    m_DeviceId = "6414";
                }
                else if (m_DeviceId == "1516" || m_DeviceId == "1526")
                {
                    m_DeviceId = "6416";
                }

                // 6416 has no list of its own here: it loads the 6414 commands and then trims and
                // renames the PD entries.
                if (m_DeviceId == "6416")
                {
                    m_DeviceId = "6414";
                    m_CommandInfoList = m_CommandInfoHandler.GetFilteredCommandCanList(m_DeviceId);
                    CorrectForDropFillingDAD();
                }
                else
                {
                    m_CommandInfoList = m_CommandInfoHandler.GetFilteredCommandCanList(m_DeviceId);
                }
            }
            else
            {
                Text = "Commands View for " + m_DeviceId.ToString();

                // Device specific patch
                if (m_DeviceId == "1436")
                {
                    // Same idea for the single-device form: 1436 loads the 1434 list and then
                    // applies the PD corrections.
                    m_DeviceId = "1434";
                    m_CommandInfoList = m_CommandInfoHandler.GetFilteredCommandCanList(m_DeviceId);
                    CorrectForDropFillingDAD();
                }
                else
                {
                    m_CommandInfoList = m_CommandInfoHandler.GetFilteredCommandCanList(m_DeviceId);
                }
            }

            // Groups come from the list after any correction, so the group list matches what the
            // overview shows.
            m_CommandGroups = m_CommandInfoHandler.GetFilteredCommandGroupList(m_CommandInfoList);
            LoadCommandsOverviewListView();
            LoadCommandGroupsListView();
            // Set after both lists are refilled so that the next selection in the overview drives
            // the group and names lists.
            m_IndexChangedFrom = IndexChangedFrom.CommandOverview;
        }
        private void LoadCommandsOverviewListView()
        {
            // The designer sorts this list ascending on its first column, so rows appear in group
            // order, not in array order.
            CommandsOverviewListView.Items.Clear();
            foreach (CommandInfo commandInfo in m_CommandInfoList)
            {
                AddItemToCommandsOverviewListView(commandInfo, false);
            }
            CommandsOverviewListView.Update();

            // Leaves focus in the overview so the user starts browsing from the full command
            // table.
            CommandsOverviewListView.Focus();
        }
        private void LoadModulesListView()
        {
            ModulesListView.Items.Clear();
            foreach (ModuleInfo moduleInfo in m_ModuleInfoList)
            {
                AddItemToModulesListView(moduleInfo);
            }
            ModulesListView.Update();

            // Selecting the parent's remembered index raises ModulesListView_SelectedIndexChanged,
            // which loads that module's commands; the index must be within the list.
            ModulesListView.Items[m_Parent.m_CurrentIndex].Selected = true;
        }
        private void LoadCommandGroupsListView()
        {
            CommandGroupsListView.Items.Clear();
            foreach(string cmdGrp in m_CommandGroups)
            {
                // Hidden groups only; their commands stay in m_CommandInfoList and the overview.
                if ((cmdGrp != "AutoTx") && (cmdGrp != "Testequipment"))
                AddItemToCommandGroupsListView(cmdGrp);
            }
            CommandGroupsListView.Update();
        }
        /// <summary>
        /// Disabling also clears the text, edit flag and entry value and hides Calibrate Enable and
        /// Save. Label and text box are enabled only when enable is true and Calibrate Enable is
        /// hidden, so a "Tac" protected command keeps the box locked until that button is pressed.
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
            WriteValueLabel.Enabled = (enable && !CalibrateEnableButton.Visible);
            WriteValueTextBox.Enabled = (enable && !CalibrateEnableButton.Visible);
        }
        /// <summary>
        /// Save and Write always share one state here; callers that need them apart set the buttons
        /// directly.
        /// </summary>
        private void EnableWriteSaveButtons(bool enable)
        {
            SaveValueButton.Enabled = enable;
            WriteValueButton.Enabled = enable;
        }
        /// <summary>
        /// Visibility only; enabled states are left to the other helpers.
        /// </summary>
        private void SetValueFieldsVisible(bool visible)
        {
            WriteValueLabel.Visible = visible;
            WriteValueTextBox.Visible = visible;
            SaveValueButton.Visible = visible;
            WriteValueButton.Visible = visible;
        }
        /// <summary>
        /// Write stays enabled after an edit until a write succeeds, so Write enabled plus the edit
        /// flag means the typed value never reached the device. Called when focus moves to a list
        /// and before Reload All.
        /// </summary>
        private void CheckValueWritten()
        {
            // Warning only for write value button
            if (WriteValueButton.Enabled && m_TextIsEdited)
            {
                string cmd = "";
                // -1 means no overview row was selected when the box was entered, so the warning
                // omits the command.
                if (m_CurrentCommandsOverviewIndex >= 0)
                {
                    CommandInfo commandInfo = (CommandInfo)CommandsOverviewListView.Items[m_CurrentCommandsOverviewIndex].Tag;
                    cmd = " for command " + commandInfo.COMCmd;
                }
                MessageBox.Show("Warning!" + "\r\n" + "Parameter with value " + m_ParameterLeaveValue + cmd + " was not written!");
            }
        }
        /// <summary>
        /// These six command codes need a Yes in a confirmation box before WriteValueButton_Click
        /// sends them.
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
            }
            return false;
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
            }
            return false;
        }
        /// <summary>
        /// Sub-item order must match the overview columns from InitializeComponent: group, name,
        /// command, min, max, type, access, protection, description. The row's Tag holds the
        /// CommandInfo that the selection handlers read back.
        /// </summary>
        public void AddItemToCommandsOverviewListView(CommandInfo commandInfo, bool all)
        {
            ListViewItem item = new ListViewItem(commandInfo.CmdGroup);
            item.SubItems.Add(commandInfo.CmdTxt);
            item.SubItems.Add(commandInfo.COMCmd);

            // Min, Max and data type come from the CAN command record, not from CommandInfo
            // itself.
            item.SubItems.Add(commandInfo.deviceCanCommand.Min);
            item.SubItems.Add(commandInfo.deviceCanCommand.Max);
            item.SubItems.Add(commandInfo.deviceCanCommand.DataType);
            item.SubItems.Add(commandInfo.CmdAccess);
            item.SubItems.Add(commandInfo.Protect);
            item.SubItems.Add(commandInfo.ShortDesc);

            item.Tag = commandInfo;
            item.EnsureVisible();
            CommandsOverviewListView.Items.Add(item);
        }
        public void AddItemToModulesListView(ModuleInfo moduleInfo)
        {
            // Module numbers are padded to two digits, so 3 becomes "03" and the ascending text
            // sort matches numeric order up to 99.
            ListViewItem item = new ListViewItem(moduleInfo.ModuleNumber.ToString("D2"));
            item.SubItems.Add(moduleInfo.DeviceId);
            item.Tag = moduleInfo;
            item.EnsureVisible();
            ModulesListView.Items.Add(item);
        }
        public void AddItemToCommandGroupsListView(string commandGroup)
        {
            ListViewItem item;
            // Only the shown text gains a space; the Tag keeps "DigitalIO", and the handlers
            // compare the Tag with CmdGroup.
            if (commandGroup == "DigitalIO")
            {
                item = new ListViewItem("Digital IO");
            }
            else
            {
                item = new ListViewItem(commandGroup);
            }
            item.Tag = commandGroup;
            item.EnsureVisible();
            CommandGroupsListView.Items.Add(item);
        }
        /// <summary>
        /// Index is shown with four hex digits and subindex with two, for example 0x2001 and 0x0A.
        /// The value goes into sub-item 4, which the names selection handler copies into the value
        /// box and EndWriteCommandValue overwrites.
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
            CommandNamesListView.Items.Add(item);
        }
        /// <summary>
        /// Returns the first command with that code; when none exists First throws, the catch
        /// swallows it, and callers get a default CommandInfo instead of an exception.
        /// </summary>
        private CommandInfo GetCommandInfo(string commandString)
        {
            try
            {
                return m_CommandInfoList.First(comInf => comInf.COMCmd == commandString);
            }
            catch
            { }
            return (new CommandInfo());
        }
        /// <summary>
        /// Returns the array this form holds, so changes such as DecimalPoint updates are seen by
        /// whoever reads it.
        /// </summary>
        public ModuleInfo[] GetModuleInfoList()
        {
            return m_ModuleInfoList;
        }

        /// <summary>
        /// A write-only ("W") command cannot be read, so it gets a "Write Only" row and true tells
        /// the caller to skip its read; any other access returns false and needs a device read.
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
        /// Reads are chained one at a time. This starts the first read, and EndReadCommandValue
        /// continues from m_CurrentGroupCommandInfoListIndex. Write-only entries are listed without
        /// a read. The overview, group and module lists, Reload All and the hex display stay
        /// disabled until the chain ends; if every entry is write-only, no read starts and they
        /// are never disabled.
        /// </summary>
        public void StartUpdateCommandNamesListView(CommandInfo[] commandInfoList)
        {
            try
            {
                // Hides any earlier write status before the group is listed again.
                WaitWritingTextBox.Visible = false;
                m_CurrentGroupCommandInfoList = commandInfoList;
                // The loop advances the index past each write-only entry, so at the break it
                // points at the entry being read, which EndReadCommandValue relies on. Example:
                // group [W, RW, R] adds the W row, stops at index 1 and reads the RW entry.
                m_CurrentGroupCommandInfoListIndex = 0;
                CommandNamesListView.Items.Clear();
                foreach (CommandInfo commandInfo in commandInfoList)
                {
                    if (!CheckForAddCommandNamesSpecial(commandInfo))
                    {
                        CommandsOverviewListView.Enabled = false;
                        CommandGroupsListView.Enabled = false;
                        ModulesListView.Enabled = false;
                        RefreshButton.Enabled = false;
                        IntHexCheckbox.Enabled = false;
                        // The answer arrives later through EndReadCommandValue, for the module
                        // currently set in the parent.
                        m_Parent.StartReadCommandValue(commandInfo.deviceCanCommand.Index, commandInfo.deviceCanCommand.Subindex, m_Parent.m_CurrentModule);

                        break;                                              // continued in EndReadCommandValue()
                    }
                    m_CurrentGroupCommandInfoListIndex++;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// The flag routes the answer of this read to the terminal window.
        /// </summary>
        public void StartReadCommandTerminalView(ushort index, byte subIndex)
        {
            m_FromTerminalView = true;
            m_Parent.StartReadCommandValue(index, subIndex, m_Parent.m_CurrentModule);
        }
        /// <summary>
        /// No flag is set here; TerminalViewButton_Click keeps m_FromTerminalView true while the
        /// window is open, so the answer goes to the terminal window.
        /// </summary>
        public void StartWriteCommandTerminalView(ushort index, byte subIndex, string wrtValue)
        {
            m_Parent.StartWriteCommandValue(index, subIndex, m_Parent.m_CurrentModule, wrtValue);
        }
        /// <summary>
        /// Answers go first to an open calibration dialog, then to the terminal window, otherwise
        /// into the current group chain. Success means the low seven status bits are zero: status
        /// 0x80 gives 0x80 &amp; 0x7F = 0 and counts as success, while 0x05 adds an "ERR" row.
        /// </summary>
        public void EndReadCommandValue(int resultValue, float resultReal, int statusValue)
        {
            try
            {
                if (m_FromCalibrationDialog)
                {
                    m_CalibrationDialogCyc.EndReadCommandValueCyclic(resultValue, resultReal, statusValue);
                    return;
                }
                if (m_FromTerminalView)
                {
                    m_TerminalWindowCAN.EndReadCommandValue(resultValue, resultReal, statusValue);
                    return;
                }
                else if ((statusValue & 0x7F) == 0)
                {
                    // IV and ID show their two lowest bytes in array order from BitConverter; on a
                    // little-endian machine resultValue 0x1234 gives bytes 0x34 and 0x12 and is
                    // shown as "3412".
                    if (m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex].COMCmd == "IV" ||
                        m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex].COMCmd == "ID")
                    {
                        // Path for hex in HEX
                        byte[] resultBytes = BitConverter.GetBytes(resultValue);
                        AddItemToCommandNamesListView(m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex], resultBytes[0].ToString("X2") + resultBytes[1].ToString("X2"));
                    }
                    else if (m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex].deviceCanCommand.DataType == "REAL")
                    {
                        // REAL values use the float argument, formatted with the current culture.
                        AddItemToCommandNamesListView(m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex], resultReal.ToString());
                    }
                    else
                    {
                        // Hex display uses no prefix or padding: 255 shows as "FF" and -1 as
                        // "FFFFFFFF"; CheckWriteValueValid parses the box in the same base.
                        if (m_ValueAsHex)
                        {
                            AddItemToCommandNamesListView(m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex], resultValue.ToString("X"));
                        }
                        else
                        {
                            AddItemToCommandNamesListView(m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex], resultValue.ToString());
                        }
                        // Remembers the last successful CE read; CalibrateEnableButton_Click
                        // writes this value back, and while it is still "0" that button sends
                        // nothing.
                        if (m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex].COMCmd == "CE")
                        {
                            m_Current_CE = resultValue.ToString();
                        }
                    }
                }
                else
                {
                    AddItemToCommandNamesListView(m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex], "ERR");
                }
                // Moves past the answered entry, then adds write-only rows until the next readable
                // entry, which is requested on the next timer tick rather than at once.
                m_CurrentGroupCommandInfoListIndex++;
                for (int i = m_CurrentGroupCommandInfoListIndex; i < m_CurrentGroupCommandInfoList.Count(); i++)
                {
                    if (!CheckForAddCommandNamesSpecial(m_CurrentGroupCommandInfoList[i]))
                    {
                        DelaySendingNextImpPacketTimer.Start();
                        return;                                             // checked again later in this.DelaySendingNextImpPacketTimer_Tick()
                    }
                    m_CurrentGroupCommandInfoListIndex++;
                }
                // Only when the chain has reached the end are the lists, Reload All and the hex
                // box enabled again.
                if (m_CurrentGroupCommandInfoListIndex >= m_CurrentGroupCommandInfoList.Count())
                {
                    CommandsOverviewListView.Enabled = true;
                    CommandGroupsListView.Enabled = true;
                    ModulesListView.Enabled = true;
                    RefreshButton.Enabled = true;
                    IntHexCheckbox.Enabled = true;
                    if (CommandNamesListView.Items.Count > 0)
                    {
                        CommandNamesListView.Update();
                        if (m_ItemSelected)
                        {
                            m_ItemSelected = false;
                            // Restores the row chosen before Reload All; the selection event then
                            // refills the value box from the fresh value.
                            CommandNamesListView.Items[m_Selectedindex].Selected = true;
                        }
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Answers are routed like reads: calibration dialog first, then terminal window, then this
        /// form.
        /// </summary>
        public void EndWriteCommandValue(int statusValue)
        {
            try
            {
                if (m_FromCalibrationDialog)
                {
                    m_CalibrationDialogCyc.EndWriteCommandValueCyclic(statusValue);
                    return;
                }
                if (m_FromTerminalView)
                {
                    m_TerminalWindowCAN.EndWriteCommandValue(statusValue);
                    return;
                }
                // Checked before the status, so the group is reloaded after a CS save whether the
                // write succeeded or failed, and the status display below is skipped for that
                // answer.
                if (m_ReloadAfterSave)
                {
                    // Started after this tick, so the cleared send flag goes out before the
                    // first read of the reload raises it again.
                    m_ReloadAfterSave = false;
                    BeginInvoke(new Action(RefreshButton.PerformClick));
                }
                else if ((statusValue & 0x7F) == 0)
                {
                    // Save and Calibrate Enable writes also land here; with m_FromWriteValue false
                    // they only hide the wait box.
                    WaitWritingTextBox.Visible = false;
                    if (m_FromWriteValue)
                    {
                        // Write-only rows keep their placeholder; other rows show the text just
                        // written, in the base it was typed in, or a BOOL's Min value that was sent.
                        if (m_CurrentCommandInfo.CmdAccess != "W")                          // Refresh listview
                        {
                            // Relies on the names row that was selected when Write was clicked
                            // still being selected.
                            CommandNamesListView.SelectedItems[0].SubItems[4].Text = (m_CurrentCommandInfo.deviceCanCommand.DataType == "BOOL") ? m_CurrentCommandInfo.deviceCanCommand.Min : WriteValueTextBox.Text;
                            // With Write disabled, CheckValueWritten and Exit no longer warn about
                            // an unwritten value.
                            WriteValueButton.Enabled = false;
                        }
                        // Save is offered only after a successful write of the current value.
                        SaveValueButton.Enabled = true;
                        m_FromWriteValue = false;
                    }
                }
                else
                {
                    if (m_FromWriteValue)
                    {
                        WaitWritingTextBox.Visible = true;
                        // Shows the low seven status bits in decimal, for example status 0x83
                        // gives "ERROR: 3".
                        WaitWritingTextBox.Text = "ERROR: " + (statusValue & 0x7f).ToString();
                        if (m_CurrentCommandInfo.CmdAccess != "W")
                        {
                            WriteValueButton.Enabled = false;
                        }
                        // Puts the cursor back into the value box so the user can correct the
                        // value.
                        if (WriteValueTextBox.Enabled && WriteValueTextBox.Visible)
                        {
                            WriteValueTextBox.Select();
                        }
                        SaveValueButton.Enabled = false;
                        m_FromWriteValue = false;
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Stopping first makes the timer one-shot per entry. The index was left on the next
        /// readable entry by EndReadCommandValue, so the request goes to that entry.
        /// </summary>
        private void DelaySendingNextImpPacketTimer_Tick(object sender, EventArgs e)
        {
            DelaySendingNextImpPacketTimer.Stop();
            m_Parent.StartReadCommandValue(m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex].deviceCanCommand.Index, m_CurrentGroupCommandInfoList[m_CurrentGroupCommandInfoListIndex].deviceCanCommand.Subindex, m_Parent.m_CurrentModule);
        }

        // Events
        private void CommandsOverviewListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only acts on a user selection made while the overview has focus; it selects the
            // group row whose Tag matches, which raises the group handler and may start reading
            // that group.
            if (CommandsOverviewListView.SelectedItems.Count != 0)
            {
                try
                {
                    string selectedCmdGroup = ((CommandInfo)CommandsOverviewListView.SelectedItems[0].Tag).CmdGroup;
                    string selectedCommand = ((CommandInfo)CommandsOverviewListView.SelectedItems[0].Tag).COMCmd;
                    if (m_IndexChangedFrom == IndexChangedFrom.CommandOverview)
                    {
                        //Change group selected
                        foreach (ListViewItem item in CommandGroupsListView.Items)
                        {
                            if ((string)item.Tag == selectedCmdGroup)
                            {
                                item.Selected = true;
                                item.EnsureVisible();
                                break;
                            }
                        }
                        //Change name selected
                        foreach (ListViewItem item in CommandNamesListView.Items)
                        {
                            if (((CommandInfo)item.Tag).COMCmd == selectedCommand)
                            {
                                item.Selected = true;
                                item.EnsureVisible();
                                break;
                            }
                        }
                    }
                }
                catch
                { }
            }
        }
        /// <summary>
        /// The chosen module becomes the parent's target for every later read and write, and its
        /// command list replaces the current one.
        /// </summary>
        private void ModulesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ModulesListView.SelectedItems.Count != 0)
            {
                try
                {
                    m_Parent.m_CurrentModule = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].ModuleNumber;
                    m_Parent.m_CurrentIndex = ModulesListView.SelectedItems[0].Index;
                    LoadCommandInfoList();
                    // Old values belong to the previous module, so they are cleared and reload and
                    // hex are disabled until a group is picked.
                    CommandNamesListView.Items.Clear();
                    RefreshButton.Enabled = false;
                    IntHexCheckbox.Enabled = false;
                }
                catch
                {
                    // Raised, for example, when the selected index is outside m_ModuleInfoList.
                    MessageBox.Show("Error reading modules info");
                }
            }
        }

        /// <summary>
        /// Loads the commands of the selected group; the Tag holds the raw group name, not the
        /// shown text.
        /// </summary>
        private void CommandGroupsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CommandGroupsListView.SelectedItems.Count != 0)
            {
                try
                {
                    string selectedCmdGroup = (string)CommandGroupsListView.SelectedItems[0].Tag;
                    CommandInfo[] commandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoListForGroup(m_CommandInfoList, selectedCmdGroup);
                    // When the user changed the group, the first overview row of that group is
                    // selected to match.
                    if (m_IndexChangedFrom == IndexChangedFrom.CommandGroups)
                    {
                        foreach (ListViewItem item in CommandsOverviewListView.Items)
                        {
                            // Change overview to agree with selected group.
                            if (((CommandInfo)item.Tag).CmdGroup == selectedCmdGroup)
                            {
                                item.Selected = true;
                                item.EnsureVisible();
                                break;
                            }
                        }
                        if (CommandsOverviewListView.SelectedItems.Count > 0)
                        {
                            // Jumping to the last row and then to the selected one moves the
                            // selected row to the top of the view where the list is long enough.
                            CommandsOverviewListView.TopItem = CommandsOverviewListView.Items[CommandsOverviewListView.Items.Count - 1];
                            CommandsOverviewListView.TopItem = CommandsOverviewListView.SelectedItems[0];
                        }
                    }

                    // A group change that comes from the names list does not start a new read of
                    // the group.
                    if((m_IndexChangedFrom == IndexChangedFrom.CommandGroups) || (m_IndexChangedFrom == IndexChangedFrom.CommandOverview))
                    {
                        StartUpdateCommandNamesListView(commandInfoList);
                    }

                    CalibrateEnableButton.Visible = false;
                    SaveValueButton.Visible = false;
                    // Left disabled while the group's reads are still running.
                    RefreshButton.Enabled = CommandGroupsListView.Enabled;
                    IntHexCheckbox.Enabled = CommandGroupsListView.Enabled;
                }
                catch
                {
                    MessageBox.Show("Error reading command values");
                }
            }
            else
            {
                // No group selected: the names list and write controls are reset.
                CommandNamesListView.Items.Clear();
                RefreshButton.Enabled = false;
                IntHexCheckbox.Enabled = false;
                EnableWriteValueButtons(false);
            }
        }
        /// <summary>
        /// Sets up the write controls for the selected names row, then syncs the overview when the
        /// change came from the names list.
        /// </summary>
        private void CommandNamesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CommandNamesListView.SelectedItems.Count != 0)
            {
                try
                {
                    CommandInfo commandInfo = (CommandInfo)CommandNamesListView.SelectedItems[0].Tag;
                    // Only "W" and "RW" commands can be written; any other access hides the value
                    // fields.
                    if ((commandInfo.CmdAccess == "W") || (commandInfo.CmdAccess == "RW"))
                    {
                        WriteValueButton.Visible = true;
                        // "Tac" protection shows Calibrate Enable, which has to be pressed before
                        // the value can be edited or written.
                        CalibrateEnableButton.Visible = (commandInfo.Protect == "Tac");

                        // Check box "Save Value"
                        if (commandInfo.SaveCmd != "")
                        {
                            SaveValueButton.Visible = true;
                            SaveValueButton.Enabled = true;
                            // The button's Tag holds characters 1 and 2 of SaveCmd, for example
                            // "#CS" gives "CS"; SaveValueButton_Click looks that code up. A
                            // SaveCmd shorter than three characters makes Substring throw and the
                            // catch skips the rest of the setup.
                            SaveValueButton.Tag = commandInfo.SaveCmd.Substring(1, 2);
                            SaveValueButton.Text = "Save Value (" + commandInfo.SaveCmd.Substring(1, 2) + ")";
                        }
                        else
                        {
                            SaveValueButton.Visible = false;
                        }

                        switch (commandInfo.deviceCanCommand.DataType)
                        {
                            case "BOOL":
                                // BOOL commands take no typed value; a write sends the command's
                                // Min value.
                                WriteValueTextBox.Visible = false;
                                WriteValueLabel.Visible = false;
                                WriteValueButton.Text = "Write";
                                WriteValueButton.Enabled = !CalibrateEnableButton.Visible;
                                break;
                            default:
                                WriteValueButton.Text = "Write Value";
                                WriteValueTextBox.Visible = true;
                                WriteValueLabel.Visible = true;
                                // Cleared before setting the text so this change does not enable
                                // Write; the user must enter the box first.
                                m_TextIsEdited = false;
                                WriteValueTextBox.Text = CommandNamesListView.SelectedItems[0].SubItems[4].Text;
                                if (WROnlyStr == WriteValueTextBox.Text)
                                {
                                    // Write-only rows have no value to show, so editing starts
                                    // from "0".
                                    WriteValueTextBox.Text = "0";
                                }
                                m_ParameterEnterValue = WriteValueTextBox.Text;
                                // A failed read ("ERR") keeps the box disabled; otherwise Write
                                // and Save stay disabled until an edit.
                                EnableWriteValueButtons(WriteValueTextBox.Text != "ERR");
                                EnableWriteSaveButtons(false);
                                break;
                        }
                    }
                    else
                    {
                        EnableWriteValueButtons(false);
                        SetValueFieldsVisible(false);
                    }
                    // Stops when the overview already shows this command, so no further selection
                    // event is raised.
                    if (CommandsOverviewListView.SelectedItems.Count != 0)
                    {
                        string selectedCommand = ((CommandInfo)CommandsOverviewListView.SelectedItems[0].Tag).COMCmd;
                        if (selectedCommand == commandInfo.COMCmd)
                        {
                            return;
                        }
                    }
                    // Only a selection made in the names list is copied to the overview.
                    if (m_IndexChangedFrom == IndexChangedFrom.CommandNames)
                    {
                        foreach (ListViewItem item in CommandsOverviewListView.Items)
                        {
                            //Change overview to agree with selected command.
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
                { }
            }
            else
            {
                EnableWriteSaveButtons(false);
                EnableWriteValueButtons(false);
            }
        }

        /// <summary>
        /// Write becomes enabled only for changes made after the user entered the box.
        /// </summary>
        private void WriteValueTextBox_TextChanged(object sender, EventArgs e)
        {
            if (m_TextIsEdited)
            {
                WriteValueButton.Enabled = true;
            }
        }
        /// <summary>
        /// Parses the text as hex when m_ValueAsHex is set, otherwise as decimal, then checks Min
        /// &lt;= value &lt;= Max with Min and Max parsed as decimal. Example: Min "0", Max "100" in
        /// hex mode: "64" is 100 and passes, "65" is 101 and fails; "FFFFFFFF" parses to -1. A
        /// non-integer Min or Max, such as a REAL limit, shows "Bad minimum/maximum value" and
        /// returns false.
        /// </summary>
        public bool CheckWriteValueValid(CommandInfo commandInfo, string writeValStr)
        {
            try
            {
                int writeValInt;
                int minCommandValueInt;
                int maxCommandValueInt;
                bool parsed = false;

                if (m_ValueAsHex)
                {
                    try
                    {
                        writeValInt = Int32.Parse(writeValStr, System.Globalization.NumberStyles.AllowHexSpecifier);
                        parsed = true;
                    }
                    catch
                    {
                        writeValInt = 0;
                        parsed = false;
                    }
                }
                else
                {
                    parsed = Int32.TryParse(writeValStr, out writeValInt);
                }
                if (parsed)
                {
                    if (Int32.TryParse(commandInfo.deviceCanCommand.Min, out minCommandValueInt))
                    {
                        if (minCommandValueInt > writeValInt)
                        {
                            MessageBox.Show("Command value out of range!");
                            return false;
                        }
                        if (Int32.TryParse(commandInfo.deviceCanCommand.Max, out maxCommandValueInt))
                        {
                            if (maxCommandValueInt < writeValInt)
                            {
                                MessageBox.Show("Command value out of range!");
                                return false;
                            }
                            return true;
                        }
                        MessageBox.Show("Bad maximum value!");
                    }
                    else
                    {
                        MessageBox.Show("Bad minimum value!");
                    }
                }
                else
                {
                    MessageBox.Show("Illegal command value!");
                }
            }
            catch
            { }
            return false;
        }
        /// <summary>
        /// Confirms critical commands, shows the wait box, then sends either the BOOL Min value or
        /// a validated typed value; the answer comes to EndWriteCommandValue.
        /// </summary>
        private void WriteValueButton_Click(object sender, EventArgs e)
        {
            try
            {
                if(CommandNamesListView.SelectedItems.Count != 0)
                {
                    m_CurrentCommandInfo = (CommandInfo)CommandNamesListView.SelectedItems[0].Tag;
                    if (CriticalCommand(m_CurrentCommandInfo.COMCmd))
                    {
                        if (MessageBox.Show("Are you sure, writing this command?", m_CurrentCommandInfo.CmdTxt, MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    // A "Tac" command locks the value box again after each write, until Calibrate
                    // Enable is pressed.
                    CalibrateEnableButton.Visible = (m_CurrentCommandInfo.Protect == "Tac");
                    if (CalibrateEnableButton.Visible)
                    {
                        WriteValueLabel.Enabled = false;
                        WriteValueTextBox.Enabled = false;
                    }
                    WaitWritingTextBox.Visible = true;
                    WaitWritingTextBox.Text = "WRITING. WAIT!";

                    if (m_CurrentCommandInfo.deviceCanCommand.DataType == "BOOL")
                    {
                        // Set before sending so the answer handler treats the reply as a Write
                        // Value answer.
                        m_FromWriteValue = true;
                        m_Parent.StartWriteCommandValue(m_CurrentCommandInfo.deviceCanCommand.Index, m_CurrentCommandInfo.deviceCanCommand.Subindex, m_Parent.m_CurrentModule, m_CurrentCommandInfo.deviceCanCommand.Min);
                        // For BOOL, Write stays enabled after sending unless Calibrate Enable has
                        // to be pressed first.
                        WriteValueButton.Enabled = !CalibrateEnableButton.Visible;
                    }
                    else if (CheckWriteValueValid(m_CurrentCommandInfo, WriteValueTextBox.Text))
                    {
                        // HEX value shoud be converted befor writing to module
                        string writeStr;
                        // IntHexCheckbox.Checked and m_ValueAsHex are set together in
                        // CheckedChanged, so the text is parsed here in the base that was
                        // validated; the device always gets decimal text, for example "1F" is sent
                        // as "31".
                        if (IntHexCheckbox.Checked)
                        {
                            writeStr = Int32.Parse(WriteValueTextBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier).ToString();
                        }
                        else
                        {
                            writeStr = WriteValueTextBox.Text;
                        }
                        if (m_ModuleInfoList != null)
                        {
                            // m_ModuleInfoList needed for correct DD value in Calibration dialog
                            if (m_CurrentCommandInfo.COMCmd == "DP")
                            {
                                // Keeps the module's DecimalPoint in step with a DP write.
                                m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].DecimalPoint = writeStr;
                            }
                        }
                        m_FromWriteValue = true;
                        m_Parent.StartWriteCommandValue(m_CurrentCommandInfo.deviceCanCommand.Index, m_CurrentCommandInfo.deviceCanCommand.Subindex, m_Parent.m_CurrentModule, writeStr);
                    }
                    else
                    {
                        // Validation failed and its message was shown, so nothing was sent.
                        WaitWritingTextBox.Visible = false;
                    }
                }
            }
            catch
            { }
        }
        private void SaveValueButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag holds the two-character save code set when the names row was selected.
                string saveCommandString = (string)SaveValueButton.Tag;
                CommandInfo saveCommandInfo = GetCommandInfo(saveCommandString);
                if (saveCommandInfo.COMCmd == "CS")
                {
                    // For CS the stored CE value is written first through Calibrate Enable;
                    // PerformClick acts only while that button is visible and enabled.
                    CalibrateEnableButton.PerformClick();
                }
                // The save command is sent with value "0".
                m_Parent.StartWriteCommandValue(saveCommandInfo.deviceCanCommand.Index, saveCommandInfo.deviceCanCommand.Subindex, m_Parent.m_CurrentModule, "0");
                EnableWriteSaveButtons(false);
                // After CS the whole group is read again once the write is answered
                // (EndWriteCommandValue); this depends on PerformClick, so Reload All must be
                // enabled.
                m_ReloadAfterSave = (saveCommandInfo.COMCmd == "CS");
            }
            catch
            { }
        }
        /// <summary>
        /// Asks before closing only when a typed value was edited but not yet written.
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            if( (WriteValueButton.Enabled) && m_TextIsEdited)
            {
                if (MessageBox.Show("Parameter value is not written!\r\nDo you want to exit?", "Exit?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            Close();
        }
        /// <summary>
        /// A click on a command moves focus to the value box when it is usable, so the user can
        /// type at once.
        /// </summary>
        private void CommandNamesListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (WriteValueTextBox.Enabled && WriteValueTextBox.Visible)
            {
                WriteValueTextBox.Select();
            }
        }

        /// <summary>
        /// Writes the last CE value read back to CE, then unlocks the write controls. With
        /// m_Current_CE still "0" nothing is sent but the controls unlock anyway; GetCommandInfo
        /// gives a default entry if CE is missing.
        /// </summary>
        private void CalibrateEnableButton_Click(object sender, EventArgs e)
        {
            CommandInfo commandInfoCE = GetCommandInfo("CE");
            try
            {
                if (m_Current_CE != "0")
                {
                    m_Parent.StartWriteCommandValue(commandInfoCE.deviceCanCommand.Index, commandInfoCE.deviceCanCommand.Subindex, m_Parent.m_CurrentModule, m_Current_CE);
                }
            }
            catch
            { }

            CalibrateEnableButton.Visible = false;
            // BOOL commands have no value box, so Write is enabled directly; otherwise the box is
            // enabled and focused and Write waits for an edit.
            WriteValueButton.Enabled = !WriteValueTextBox.Visible;
            if (WriteValueTextBox.Visible)
            {
                EnableWriteValueButtons(true);
                WriteValueTextBox.Select();
            }
        }
        /// <summary>
        /// Warns about an unwritten value, remembers the selected row, and restarts the read chain
        /// for the selected group; EndReadCommandValue selects the remembered row again at the end.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            CheckValueWritten();
            if (CommandGroupsListView.SelectedItems.Count != 0)
            {
                try
                {
                    string selectedCmdGroup = (string)CommandGroupsListView.SelectedItems[0].Tag;
                    CommandInfo[] commandInfoList = m_CommandInfoHandler.GetFilteredCommandInfoListForGroup(m_CommandInfoList, selectedCmdGroup);
                    if (CommandNamesListView.SelectedItems.Count != 0)
                    {
                        m_Selectedindex = CommandNamesListView.SelectedItems[0].Index;
                        m_ItemSelected = true;
                    }
                    else
                    {
                        m_ItemSelected = false;
                    }
                    StartUpdateCommandNamesListView(commandInfoList);
                    RefreshButton.Focus();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Reloads so values are shown in the new base; the checkbox is only enabled together with
        /// Reload All, so the click takes effect.
        /// </summary>
        private void IntHexCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            m_ValueAsHex = IntHexCheckbox.Checked;
            RefreshButton.PerformClick();
        }

        /// <summary>
        /// Enter (key value 13) moves focus from the names list to the value box when it is usable.
        /// </summary>
        private void CommandNamesListView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue == 13)       // Enter-key
            {
                if (WriteValueTextBox.Enabled && WriteValueTextBox.Visible)
                {
                    WriteValueTextBox.Select();
                }
            }
        }

        // Write value text methods 
        private void WriteValueTextBox_Enter(object sender, EventArgs e)
        {
            // The edit flag is raised as soon as the box gets focus, so later text changes enable
            // Write.
            m_ParameterEnterValue = WriteValueTextBox.Text;
            m_TextIsEdited = true;
            if (CommandsOverviewListView.SelectedItems.Count > 0)
            {
                // Stored for CheckValueWritten, which may run after the overview selection has
                // changed.
                m_CurrentCommandsOverviewIndex = CommandsOverviewListView.SelectedItems[0].Index;
            }
            else
            {
                m_CurrentCommandsOverviewIndex = -1;
            }
        }
        /// <summary>
        /// Leaving the value box for the overview warns about an unwritten value and hides the
        /// value fields.
        /// </summary>
        private void CommandsOverviewListView_Enter(object sender, EventArgs e)
        {
            CheckValueWritten();
            SetValueFieldsVisible(false);
            m_IndexChangedFrom = IndexChangedFrom.CommandOverview;

            // Lets the overview grow with the form while the lower boxes stay pinned to the
            // bottom.
            CommandsOverviewGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            CommandNamesGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            CommandGroupsGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            ModulesGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        }
        /// <summary>
        /// A GroupBox raises Enter when focus moves to the list inside it, so selecting a group
        /// sets the origin to CommandGroups.
        /// </summary>
        private void CommandGroupsGroupBox_Enter(object sender, EventArgs e)
        {
            CheckValueWritten();
            SetValueFieldsVisible(false);
            m_IndexChangedFrom = IndexChangedFrom.CommandGroups;
        }
        /// <summary>
        /// Value fields stay visible here because they belong to the names list. The anchors below
        /// make the lower boxes stretch vertically while the overview keeps its height, so resizing
        /// the form enlarges the names list.
        /// </summary>
        private void CommandNamesListView_Enter(object sender, EventArgs e)
        {
            CheckValueWritten();
            m_IndexChangedFrom = IndexChangedFrom.CommandNames;

            CommandNamesGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left))));
            CommandsOverviewGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            CommandGroupsGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left))));
            ModulesGroupBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left))));
        }
        /// <summary>
        /// Kept for the warning in CheckValueWritten.
        /// </summary>
        private void WriteValueTextBox_Leave(object sender, EventArgs e)
        {
            m_ParameterLeaveValue = WriteValueTextBox.Text;
        }

        // TerminalView
        private void TerminalViewButton_Click(object sender, EventArgs e)
        {
            try  
            {
                // The flag stays set while the modal window is open, so every read and write
                // answer goes to the terminal window; it is cleared after the window closes, even
                // after an error.
                m_TerminalWindowCAN = new TerminalWindowCAN(this);
                m_FromTerminalView = true;
                m_TerminalWindowCAN.ShowDialog();
                m_TerminalWindowCAN.Dispose();
            }
            catch
            { 
                MessageBox.Show("Error when selecting 'Terminal View' button");
                if (m_TerminalWindowCAN != null)
                {
                    m_TerminalWindowCAN.Dispose();
                }
            }
            m_FromTerminalView = false;
        }
        private void CalibrationDialogButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag routes all answers to the calibration dialog until it is closed.
                m_CalibrationDialogCyc = new CalibrationDialogCyc(this);
                m_FromCalibrationDialog = true;
                m_CalibrationDialogCyc.ShowDialog();
                if (m_ModuleInfoList != null)
                {
                    // m_ModuleInfoList needed for correct DD value in later calibration dialog invocation
                    if (m_CalibrationDialogCyc.m_CurrentDecimalPoint != "")
                    {
                        m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].DecimalPoint = m_CalibrationDialogCyc.m_CurrentDecimalPoint;
                    }
                }
                m_CalibrationDialogCyc.Dispose();
            }
            catch
            {
                MessageBox.Show("Error when selecting 'Calibration Dialog' button");
                if (m_CalibrationDialogCyc != null)
                {
                    m_CalibrationDialogCyc.Dispose();
                }
            }
            // Cleared even after an error, so later answers return to this form.
            m_FromCalibrationDialog = false;
        }

        private void CommandSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keept for catching closing event here
        }
    }
}
