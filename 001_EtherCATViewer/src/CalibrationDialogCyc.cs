/*
 * Drives a scale calibration dialog that reads and writes device parameters one at a time through
 * the parent's StartReadCommandValue and StartWriteCommandValue calls, addressing each parameter
 * by the Index and Subindex of its CommandInfo. Each request is scheduled by a short timer. Its
 * reply arrives in EndReadCommandValueCyclic or EndWriteCommandValueCyclic, whose switch on the
 * current command picks the next request, so the reads and writes run as chains rather than loops.
 * Only one read and one write are tracked at a time, in the m_Current* fields, so a new request
 * must not start before the previous reply has been handled. Every calibration write is preceded
 * by a write of the CE value last read, and the zero and span flows reuse these chains, with
 * m_ZeroCalIsOngoing and m_GainCalIsOngoing choosing the branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;


namespace EtherCAT_Viewer
{
    public partial class CalibrationDialogCyc : Form
    {
        /// <summary>
        /// Minimum gap between the zero and span GS samples that a span calibration accepts. It is
        /// restored each time the CG read succeeds, and replaced when the Min. Span - Zero combo
        /// box picks a percentage.
        /// </summary>
        const int m_DefaultMinGainZero = 3000;
        /// <summary>
        /// Display step sizes in the same order as the DS combo box items, so an item index maps to
        /// the value the device stores. Index 3 gives 10, and a read value of 50 is shown as index
        /// 5.
        /// </summary>
        private int[] m_DS_ValueInts = { 1, 2, 5, 10, 20, 50, 100, 200, 500 };


        /// <summary>
        /// Source of the device id, the command table, the live weight text and the stability
        /// colour. Through m_Parent it also gives the read and write calls and the current module.
        /// </summary>
        private CommandSelectorCANimp m_ImpParent;
        private string m_DeviceId;
        /// <summary>
        /// Command table shared with the parent. GetCommandInfo searches it by COMCmd.
        /// </summary>
        private CommandInfo[] m_CommandInfoList;
        /// <summary>
        /// One entry per calibration parameter control, built by CreateCalibCommandEditInfoList.
        /// Read and write steps find their entry with First, which throws if the command has no
        /// entry; the enclosing catch then ends that handler.
        /// </summary>
        private CommandEditInfoCyc[] m_CommandEditInfoList;
        /// <summary>
        /// Range flags start true and turn false only when a parsed value lies outside the
        /// command's Min..Max. Value flags start false and turn true once a value has been read, or
        /// typed as an integer; an empty box also counts as valid.
        /// </summary>
        private bool m_NR_RangeOk;
        private bool m_NT_RangeOk;
        private bool m_CG_RangeOk;
        private bool m_NR_ValueOk;
        private bool m_NT_ValueOk;
        private bool m_CE_ValueOk;
        private bool m_CG_ValueOk;
        /// <summary>
        /// False while a parameter read chain runs. The change handlers and the Enable*Buttons
        /// helpers ignore events until it is true, so values filled in by reads are not treated as
        /// user edits.
        /// </summary>
        private bool m_AllInitDone;
        /// <summary>
        /// Text box that failed its last range check. Entering another settings control sends focus
        /// back to it.
        /// </summary>
        private TextBox m_RangeErrorTextBox;
        /// <summary>
        /// CE value as last read, also shown in the TAC box. Write_CE writes it back before each
        /// calibration write.
        /// </summary>
        private string m_CE_Value;
        /// <summary>
        /// GS samples taken after a zero calibration and at the start of a span calibration. Their
        /// absolute difference must reach m_MinGainZeroDiff.
        /// </summary>
        private int m_ZeroSampleValue;
        private int m_GainSampleValue;
        private int m_MinGainZeroDiff;
        private List<int> m_DS_ValueList;
        /// <summary>
        /// Unsignalled while a readings tick runs and signalled when it ends. FormClosing waits on
        /// it for up to a second.
        /// </summary>
        private AutoResetEvent m_ReadingDataInTimerDone;
        /// <summary>
        /// Status of the last reply. Every handler treats (status &amp; 0x7f) == 0 as success, so a
        /// status of 0x80 counts as success while 50 does not.
        /// </summary>
        private int m_StatusValue;
        /// <summary>
        /// The single pending read and write. The Start calls record the command here and the End
        /// handlers switch on it, so these fields must not change between a request and its reply.
        /// </summary>
        private CommandInfo m_CurrentReadCommandInfo;
        private TextBox m_CurrentReadTextBox;
        private CommandInfo m_CurrentWriteCommandInfo;
        private int m_CurrentWriteValue;
        /// <summary>
        /// Target command and value held while the preceding CE write is pending. The CE success
        /// branch sends them, and the CV and DP branches reuse the value afterwards.
        /// </summary>
        private string m_CurrentWriteAfterCE_CmdStr;
        private string m_CurrentWriteAfterCE_Value;
        /// <summary>
        /// Choose which branch the CB2, CE, CZ, CG, GS and CV handlers take. The calibrate buttons
        /// set one of them, and they are cleared on failure or when the closing CV read ends the
        /// flow.
        /// </summary>
        private bool m_ZeroCalIsOngoing;
        private bool m_GainCalIsOngoing;
        /// <summary>
        /// Message queued for ShowErrorTimer. A second call before the tick replaces it.
        /// </summary>
        private string m_CurrentErrorMessageText;
        /// <summary>
        /// Decimal point code last read from or successfully written to DP, and empty until then.
        /// </summary>
        public string m_CurrentDecimalPoint;

        /// <summary>
        /// Copies the parent's device id and command table before InitializeComponent, because the
        /// Load handler and the combo box setup depend on them.
        /// </summary>
        public CalibrationDialogCyc(CommandSelectorCANimp parent)
        {
            m_ImpParent = parent;
            m_DeviceId = parent.m_DeviceId;
            m_CommandInfoList = parent.m_CommandInfoList;
            m_CurrentDecimalPoint = "";

            InitializeComponent();
        }

        /// <summary>
        /// Resets all flags, fills the fixed combo boxes and builds the edit list. It then starts
        /// WaitInitReadyTimer instead of reading at once, so the first request goes out 300 ms
        /// after the form has loaded.
        /// </summary>
        private void CalibrationDialog_Load(object sender, EventArgs e)
        {
            m_AllInitDone = false;
            m_NR_RangeOk = true;
            m_NT_RangeOk = true;
            m_CG_RangeOk = true;
            m_NR_ValueOk = false;
            m_NT_ValueOk = false;
            m_CE_ValueOk = false;
            m_CG_ValueOk = false;
            // Until a range check fails, focus correction defaults to the No Motion Range box.
            m_RangeErrorTextBox = NoMotionRangeTextBox;
            m_CurrentWriteAfterCE_CmdStr = "";
            m_CurrentErrorMessageText = "";
            m_ZeroCalIsOngoing = false;
            m_GainCalIsOngoing = false;
            m_DS_ValueList = new List<int>();
            m_DS_ValueList.AddRange(m_DS_ValueInts);
            m_ReadingDataInTimerDone = new AutoResetEvent(false);
            m_ZeroSampleValue = 0;

            // The combo boxes are filled before any read, because the read handlers set
            // SelectedIndex on them.
            InitFilterModeComboBox();
            InitFilterValueComboBox();
            InitDPComboBox();
            InitDSComboBox();
            InitMRComboBox();
            InitTNComboBox();
            InitFTComboBox();

            FilterModeComboBox.Focus();
            CreateCalibCommandEditInfoList();

            WaitInitReadyTimer.Start();
        }

        /// <summary>
        /// One-shot. It starts the read chain that begins with CE, and starts polling the weight
        /// only if that first read could be scheduled.
        /// </summary>
        private void WaitInitReadyTimer_Tick(object sender, EventArgs e)
        {
            WaitInitReadyTimer.Stop();
            if (ReadFilterAndMotionAndCalibrationParameters())
                ShowReadingsTimer.Start();
        }

        /// <summary>
        /// Pairs each calibration command with its label and control, in the same order that the
        /// read and write chains visit them. AG1 shows AG, and AG2 shows CV.
        /// </summary>
        private void CreateCalibCommandEditInfoList()
        {
            List<CommandEditInfoCyc> l_CommandEditInfoList = new List<CommandEditInfoCyc>();
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("AZ"), AZ_Label, AZ_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("AG"), AG1_Label, AG1_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("CV"), AG2_Label, AG2_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("DP"), DP_Label, DP_ComboBox, BoxType.CmbBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("DS"), DS_Label, DS_ComboBox, BoxType.CmbBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("MR"), MR_Label, MR_ComboBox, BoxType.CmbBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("TN"), TN_Label, TN_ComboBox, BoxType.CmbBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("ZN"), ZN_Label, ZN_ComboBox, BoxType.CmbBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("CI"), CI_Label, CI_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("CM1"), CM1_Label, CM1_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("CM2"), CM2_Label, CM2_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("CM3"), CM3_Label, CM3_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("ZI"), ZI_Label, ZI_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("ZR"), ZR_Label, ZR_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("ZT"), ZT_Label, ZT_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("TM"), TM_Label, TM_TextBox, BoxType.TxtBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("FT"), FT_Label, FT_ComboBox, BoxType.CmbBox));
            l_CommandEditInfoList.Add(new CommandEditInfoCyc(GetCommandInfo("ZM"), ZM_Label, ZM_TextBox, BoxType.TxtBox));
            // Commands whose looked-up info has no CmdTxt are dropped, so a command missing from
            // the table gets no entry. The TM write step checks for ZM this way.
            l_CommandEditInfoList.RemoveAll(item => item.CmdInfo.CmdTxt == null);
            m_CommandEditInfoList = l_CommandEditInfoList.ToArray();
        }

        private void InitFilterModeComboBox()
        {
            object[] comboBoxContent = { "0: IIR", "1: FIR" };
            FilterModeComboBox.Items.AddRange(comboBoxContent);
        }

        /// <summary>
        /// Index below 1, including -1 before anything is selected, gives the IIR list. Otherwise
        /// the FIR list is used, and its cut-off labels differ for device ids 1430, 1434 and 1436.
        /// Both lists have nine items, so a selected index stays valid when the list is swapped.
        /// </summary>
        private void InitFilterValueComboBox()
        {
            object[] comboBoxIIRContent;
            object[] comboBoxFIRContent;

            if (FilterModeComboBox.SelectedIndex < 1)
            {
                comboBoxIIRContent = new object[] { "0: None", "1: 18", "2:  8", "3:  4", "4:  3", "5:  2", "6:  1", "7:  0.5", "8:  0.25" };
                FilterValueComboBox.Items.Clear();
                FilterValueComboBox.Items.AddRange(comboBoxIIRContent);
            }
            else
            {
                if (m_DeviceId == "1430" || m_DeviceId == "1434" || m_DeviceId == "1436")
                {
                    comboBoxFIRContent = new object[] { "0: None", "1: 19.7", "2:  9.8", "3:  6.5", "4:  4.9", "5:  3.9", "6:  3.2", "7:  2.8", "8:  2.5" };
                }
                else
                {
                    comboBoxFIRContent = new object[] { "0: None", "1: 40", "2: 20", "3: 13", "4: 10", "5:  8", "6:  6.5", "7:  5.7", "8:  5" };
                }
                FilterValueComboBox.Items.Clear();
                FilterValueComboBox.Items.AddRange(comboBoxFIRContent);
            }
        }

        private void InitDPComboBox()
        {
            // The item index is the DP value itself, because UpdateCalibCommandValues passes the
            // read value straight to the box.
            object[] comboBoxContent = { "0: As 123456", "1: As 12345.6", "2: As 1234.56", "3: As 123.456", "4: As 12.3456", "5: As 1.23456"};
            DP_ComboBox.Items.AddRange(comboBoxContent);
        }

        private void InitDSComboBox()
        {
            // Labels follow m_DS_ValueInts item by item. On writing, the index and not the text is
            // converted to the step value.
            object[] comboBoxContent = { "1 increment", "2 increments", "5 increments", "10 increments", "20 increments", "50 increments", "100 increments", "200 increments", "500 increments" };
            DS_ComboBox.Items.AddRange(comboBoxContent);
        }

        private void InitMRComboBox()
        {
            object[] comboBoxContent = { "0: Multi Interval", "1: Multi Range" };
            MR_ComboBox.Items.AddRange(comboBoxContent);
        }

        private void InitTNComboBox()
        {
            // The same two entries serve both TN and ZN.
            object[] comboBoxContent = { "0: Volatile", "1: Non Volatile" };
            TN_ComboBox.Items.AddRange(comboBoxContent);
            ZN_ComboBox.Items.AddRange(comboBoxContent);
        }

        /// <summary>
        /// The listed device ids get four firmware choices and every other id gets two. The combo
        /// change handler moves a selection of item 2 to item 3.
        /// </summary>
        private void InitFTComboBox()
        {
            object[] comboBoxContent;

            switch (m_DeviceId)
            {
                case "1430":
                case "1434":
                case "1436":
                    {
                        comboBoxContent = new object[] { "0: Standard", "1: Filling", "2: Unused", "3: Drop Filling" };
                        break;
                    }
                case "1510":
                case "1514":
                case "1516":
                case "1520":
                case "1524":
                case "1526":
                    {
                        comboBoxContent = new object[] { "0: Standard", "1: Filling", "2: Unused", "3: Drop Filling" };
                        break;
                    }
                case "6410":
                case "6414":
                case "6416":
                    {
                        comboBoxContent = new object[] { "0: Standard", "1: Filling", "2: Unused", "3: Drop Filling" };
                        break;
                    }
                default:
                    {
                        comboBoxContent = new object[] { "0: Standard", "1: Filling" };
                        break;
                    }
            }
            FT_ComboBox.Items.AddRange(comboBoxContent);
        }

        /// <summary>
        /// Returns true when the user declines to go on with pending changes. Unwritten calibration
        /// parameters are checked first. Only when none are pending does it ask about unwritten,
        /// then invalid, filter and motion settings, so at most one question is shown.
        /// </summary>
        private bool SettingsErrorBreak()
        {
            if (WriteCalibrationButton.Enabled)
            {
                if ((MessageBox.Show("Changed 'Calibration Parameters' are not written!\r\nDo you want to continue?", "Continue?", MessageBoxButtons.YesNo)) != DialogResult.Yes)
                    return true;
            }
            else
            {
                if (WriteSettingsButton.Enabled)
                {
                    if ((MessageBox.Show("'Filter and Motion' settings are not written!\r\nDo you want to continue?", "Continue?", MessageBoxButtons.YesNo)) != DialogResult.Yes)
                        return true;
                }
                else if (!AllFilterValueOk() || !AllFilterRangeOk())
                {
                    if ((MessageBox.Show("'Filter and Motion' settings are not valid!\r\nDo you want to continue?", "Continue?", MessageBoxButtons.YesNo)) != DialogResult.Yes)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes a command whose value is its own Min from the command table; CB2 and WP are
        /// written this way. Any exception becomes false.
        /// </summary>
        private bool WriteCommandToDevice(string cmdStr)
        {
            try
            {
                return WriteCommandValueCyclic(cmdStr);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A value that does not parse as an int throws here and returns false before anything is
        /// scheduled.
        /// </summary>
        public bool WriteCommandValueToDevice(string cmdStr, string value)
        {
            try
            {
                return WriteCommandValueCyclic(cmdStr, int.Parse(value));
            }
            catch
            {
                return false;
            }
        }

        public bool WriteCommandValueToDevice(string cmdStr, int value)
        {
            try
            {
                return WriteCommandValueCyclic(cmdStr, value);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// With useCE the command is not written yet. It is parked in m_CurrentWriteAfterCE_* while
        /// CE is written, and the CE reply in EndWriteCommandValueCyclic sends it. The return value
        /// then only says whether the CE write was scheduled.
        /// </summary>
        public bool WriteCommandValueToDevice(string cmdStr, string value, bool useCE)
        {
            try
            {
                if (useCE)
                {
                    m_CurrentWriteAfterCE_CmdStr = cmdStr;
                    m_CurrentWriteAfterCE_Value = value;
                    return Write_CE();
                }
                else
                {
                    return WriteCommandValueCyclic(cmdStr, int.Parse(value));
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// One step of the calibration write chain, always returning false. It first commits the
        /// command whose reply is being handled: if that write succeeded and its entry had a
        /// pending change, the written value becomes the entry's ReadValue. It then writes cmdStr
        /// through CE if that command is changed and its label enabled, or skips it.
        /// </summary>
        public bool CheckWriteCommandCyclicToDevice(string cmdStr)
        {
            CommandEditInfoCyc l_EditInfo;
            float l_FloatValueToWrite;

            try
            {
                l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentWriteCommandInfo.COMCmd);
                if ((m_StatusValue & 0x7f) == 0 && l_EditInfo.ValueChanged)
                {
                    l_EditInfo.ReadValue = m_CurrentWriteValue.ToString();
                    l_EditInfo.ValueChanged = false;
                }
                // FirstOrDefault: a command without an entry ends the chain here, because nothing
                // goes on to call EndWriteCommandValueCyclic.
                l_EditInfo = m_CommandEditInfoList.FirstOrDefault(item => item.CmdInfo.COMCmd == cmdStr);
                if (l_EditInfo != null)
                {
                    if (l_EditInfo.ValueChanged && l_EditInfo.CommandLabel.Enabled)
                    {
                        switch (l_EditInfo.CmdInfo.COMCmd)
                        {
                            case "DS":
                                // The combo box holds a DS index and the device gets the step
                                // value, so index 4 writes 20.
                                WriteCommandValueToDevice(cmdStr, m_DS_ValueList[int.Parse(l_EditInfo.ReadValueBox())].ToString(), true);
                                break;
                            case "AG":
                                // AG text is in the displayed unit. It is multiplied by 10000 and
                                // rounded, so 1.2345 is written as 12345.
                                l_FloatValueToWrite = float.Parse(AG1_TextBox.Text);
                                WriteCommandValueToDevice(cmdStr, Convert.ToInt32(l_FloatValueToWrite * 10000).ToString(), true);
                                break;
                            case "CV":
                                // CV is written from its own text box without scaling.
                                WriteCommandValueToDevice("CV", AG2_TextBox.Text, true);
                                break;
                            default:
                                WriteCommandValueToDevice(cmdStr, l_EditInfo.ReadValueBox(), true);
                                break;
                        }
                    }
                    else
                    {
                        // The skipped command becomes the current write, and its fake reply of 50
                        // moves the chain on. Because 50 & 0x7f is 50 and not 0, the success-only
                        // branches (commit, span echo, decimal point) do not run for it.
                        m_CurrentWriteCommandInfo = l_EditInfo.CmdInfo;
                        EndWriteCommandValueCyclic(50);
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Sends the pending write 30 ms after it was scheduled, for the parent's current module,
        /// with the value as text.
        /// </summary>
        private void DelaySendingNextImpWritePacketTimer_Tick(object sender, EventArgs e)
        {
            DelaySendingNextImpWritePacketTimer.Stop();
            m_ImpParent.m_Parent.StartWriteCommandValue(
                m_CurrentWriteCommandInfo.deviceCanCommand.Index,
                m_CurrentWriteCommandInfo.deviceCanCommand.Subindex,
                m_ImpParent.m_Parent.m_CurrentModule,
                m_CurrentWriteValue.ToString());
        }

        /// <summary>
        /// Records the command and value as the single pending write and schedules it. If the
        /// command has no CmdTxt nothing is sent and false is returned, but
        /// m_CurrentWriteCommandInfo has already been replaced.
        /// </summary>
        public bool WriteCommandValueCyclic(string cmdStr, int value)
        {
            try
            {
                m_CurrentWriteCommandInfo = GetCommandInfo(cmdStr);
                m_CurrentWriteValue = value;
                if (m_CurrentWriteCommandInfo.CmdTxt != null)
                {
                    DelaySendingNextImpWritePacketTimer.Start();
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Uses the command's Min as the value. The parse runs before the CmdTxt check, so a
        /// missing command fails through the catch.
        /// </summary>
        public bool WriteCommandValueCyclic(string cmdStr)
        {
            try
            {
                m_CurrentWriteCommandInfo = GetCommandInfo(cmdStr);
                m_CurrentWriteValue = int.Parse(m_CurrentWriteCommandInfo.deviceCanCommand.Min);
                if (m_CurrentWriteCommandInfo.CmdTxt != null)
                {
                    DelaySendingNextImpWritePacketTimer.Start();
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Handles a write reply and picks the next step. The CB2 reply gates the CZ or CG step,
        /// and a CE success sends the parked command. A CZ success reads GS, and FM, FL, NR and NT
        /// chain the filter settings. AZ through ZM chain the calibration parameters, and FT ends
        /// that chain and offers saving.
        /// </summary>
        public void EndWriteCommandValueCyclic(int statusValue)
        {
            CommandEditInfoCyc l_EditInfo;

            try
            {
                m_StatusValue = statusValue;

                switch (m_CurrentWriteCommandInfo.COMCmd)
                {
                    case "CB2":
                        // With neither flag set, a CB2 reply is ignored.
                        if (m_ZeroCalIsOngoing)
                        {
                            if ((m_StatusValue & 0x7f) == 0)
                            {
                                UpdateStatusDisplay("CALIBRATING ZERO. WAIT!", Color.Yellow);
                                // CZ is written with the value 0 after CE, and its reply lands in
                                // the CZ case below.
                                WriteCommandValueToDevice("CZ", "0", true);
                            }
                            else
                            {
                                m_ZeroCalIsOngoing = false;
                                StartErrorMsgTimer("Error calibrating zero!\r\n\r\nTare could not be reset!");
                            }
                        }
                        else if (m_GainCalIsOngoing)
                        {
                            if ((m_StatusValue & 0x7f) == 0)
                            {
                                UpdateStatusDisplay("CALIBRATING SPAN. WAIT!", Color.Yellow);
                                // The span increment text becomes the CG value, parsed as an int
                                // when the CE reply sends it.
                                WriteCommandValueToDevice("CG", GainValueTextBox.Text, true);
                            }
                            else
                            {
                                m_GainCalIsOngoing = false;
                                StartErrorMsgTimer("Error calibrating span!\r\n\r\nTare could not be reset!");
                            }
                        }
                        break;
                    case "CE":
                        // CE accepted: the parked command is sent without another CE.
                        if ((m_StatusValue & 0x7f) == 0)
                            WriteCommandValueToDevice(m_CurrentWriteAfterCE_CmdStr, m_CurrentWriteAfterCE_Value, false);
                        else
                        {
                            // CE refused: the parked command is dropped. An ongoing zero or span
                            // flow is cancelled with a red status line; otherwise only the message
                            // is queued.
                            if (m_GainCalIsOngoing)
                            {
                                m_GainCalIsOngoing = false;
                                UpdateStatusDisplay("CALIBRATING SPAN FAILED!", Color.Red);
                                StartErrorMsgTimer("Error enabling calibation!\r\nIs device sealed?\r\n\r\nCalibrating span is aborted");
                            }
                            else if (m_ZeroCalIsOngoing)
                            {
                                m_ZeroCalIsOngoing = false;
                                UpdateStatusDisplay("CALIBRATING ZERO FAILED!", Color.Red);
                                StartErrorMsgTimer("Error enabling calibation!\r\nIs device sealed?\r\n\r\nCalibrating zero is aborted");
                            }
                            else
                                StartErrorMsgTimer("Error enabling calibation!\r\nIs device sealed?");
                        }
                        break;
                    case "CZ":
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            // Zero done on the device. The GS read stores the zero sample in
                            // EndReadCommandValueCyclic.
                            ReadCommandCyclic("GS");
                        }
                        else
                        {
                            m_ZeroCalIsOngoing = false;
                            UpdateStatusDisplay("CALIBRATING ZERO FAILED!", Color.Red);
                            StartErrorMsgTimer("Error calibrating zero!\r\n\r\nAre you sure weight is stable?\r\nYou may adjust the 'No Motion' parameters.");
                        }
                        break;
                    case "CG":
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            UpdateStatusDisplay("CALIBRATING SPAN DONE.", Color.SpringGreen);
                            // Re-reads AZ, AG and CV. m_GainCalIsOngoing stays set, so the CV read
                            // handler ends the chain, clears the flag and offers saving.
                            UpdateCalibCommandEditInfoList();
                        }
                        else
                        {
                            m_GainCalIsOngoing = false;
                            UpdateStatusDisplay("CALIBRATING SPAN FAILED!", Color.Red);
                            StartErrorMsgTimer("Error calibrating span!\r\n\r\nAre you sure weight is stable?\r\nYou may adjust the 'No Motion' parameters.");
                        }
                        break;
                    // After a successful save both calibration buttons are disabled and CE is
                    // re-read. With m_AllInitDone set, that read only refreshes m_CE_Value and the
                    // TAC box.
                    case "CS":
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            StartErrorMsgTimer("Calibration is saved.");
                            WriteCalibrationButton.Enabled = false;
                            SaveCalibrationButton.Enabled = false;
                            ReadCommandCyclic("CE");
                        }
                        else
                            StartErrorMsgTimer("Error saving calibation!\r\nCalibration is not saved");
                        break;
                    // Filter settings are written in the order FM, FL, NR, NT, each only after the
                    // previous reply reports success. The first failure stops the chain with a
                    // message.
                    case "FM":
                        if ((m_StatusValue & 0x7f) == 0)
                            WriteCommandValueToDevice("FL", FilterValueComboBox.SelectedIndex);
                        else
                            StartErrorMsgTimer("Error writing settings parameters!");
                        break;
                    case "FL":
                        if ((m_StatusValue & 0x7f) == 0)
                            WriteCommandValueToDevice("NR", NoMotionRangeTextBox.Text);
                        else
                            StartErrorMsgTimer("Error writing settings parameters!");
                        break;
                    case "NR":
                        if ((m_StatusValue & 0x7f) == 0)
                            WriteCommandValueToDevice("NT", NoMotionTimeTextBox.Text);
                        else
                            StartErrorMsgTimer("Error writing settings parameters!");
                        break;
                    // Only a chain that succeeds at every step moves the buttons from writing to
                    // saving.
                    case "NT":
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            WriteSettingsButton.Enabled = false;
                            SaveSettingsButton.Enabled = true;
                            SaveSettingsButton.Select();
                        }
                        else
                            StartErrorMsgTimer("Error writing settings parameters!");
                        break;
                    // From here each step only moves to the next command. A failed write neither
                    // stops the chain nor raises a message.
                    case "AZ":
                        CheckWriteCommandCyclicToDevice("AG");
                        break;
                    case "AG":
                        CheckWriteCommandCyclicToDevice("CV");
                        break;
                    case "CV":
                        // A successful CV write is echoed into the span increments box.
                        if ((m_StatusValue & 0x7f) == 0)
                            GainValueTextBox.Text = m_CurrentWriteAfterCE_Value;
                        CheckWriteCommandCyclicToDevice("DP");
                        break;
                    case "DP":
                        // The decimal point follows a successful DP write, both here and in the
                        // parent's m_CurrentDevice_DP.
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            m_CurrentDecimalPoint = m_CurrentWriteAfterCE_Value;
                            m_ImpParent.m_Parent.m_CurrentDevice_DP = m_CurrentDecimalPoint;
                        }
                        CheckWriteCommandCyclicToDevice("DS");
                        break;
                    case "DS":
                        CheckWriteCommandCyclicToDevice("MR");
                        break;
                    case "MR":
                        CheckWriteCommandCyclicToDevice("TN");
                        break;
                    case "TN":
                        CheckWriteCommandCyclicToDevice("ZN");
                        break;
                    case "ZN":
                        CheckWriteCommandCyclicToDevice("CI");
                        break;
                    case "CI":
                        CheckWriteCommandCyclicToDevice("CM1");
                        break;
                    case "CM1":
                        CheckWriteCommandCyclicToDevice("CM2");
                        break;
                    case "CM2":
                        CheckWriteCommandCyclicToDevice("CM3");
                        break;
                    case "CM3":
                        CheckWriteCommandCyclicToDevice("ZI");
                        break;
                    case "ZI":
                        CheckWriteCommandCyclicToDevice("ZR");
                        break;
                    case "ZR":
                        CheckWriteCommandCyclicToDevice("ZT");
                        break;
                    case "ZT":
                        CheckWriteCommandCyclicToDevice("TM");
                        break;
                    case "TM":
                        // ZM has an entry only when the command table supplies it, so otherwise TM
                        // goes straight to FT.
                        if (m_CommandEditInfoList.FirstOrDefault(item => item.CmdInfo.COMCmd == "ZM") != null)
                            CheckWriteCommandCyclicToDevice("ZM");
                        else
                            CheckWriteCommandCyclicToDevice("FT");
                        break;
                    case "ZM":
                        CheckWriteCommandCyclicToDevice("FT");
                        break;
                    case "FT":
                        // FT is the last step, so it commits its own written value here instead of
                        // in a following CheckWriteCommandCyclicToDevice call.
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentWriteCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0 && l_EditInfo.ValueChanged)
                        {
                            l_EditInfo.ReadValue = m_CurrentWriteValue.ToString();
                            l_EditInfo.ValueChanged = false;
                        }
                        // Saving is offered once the chain reaches FT.
                        SaveCalibrationButton.Enabled = true;
                        SaveCalibrationButton.Select();
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the stored CE value. The CE case of EndWriteCommandValueCyclic then sends the
        /// parked command.
        /// </summary>
        private bool Write_CE()
        {
            return WriteCommandValueToDevice("CE", m_CE_Value);
        }

        /// <summary>
        /// The target box is remembered for the NR, NT and CG read handlers, which write either the
        /// result or "ERR" into it.
        /// </summary>
        private void ReadCommandToTextBox(string cmdStr, TextBox textBox)
        {
            try
            {
                m_CurrentReadTextBox = textBox;
                ReadCommandCyclic(cmdStr);            
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the pending read 30 ms after ReadCommandCyclic scheduled it.
        /// </summary>
        private void DelaySendingNextImpReadPacketTimer_Tick(object sender, EventArgs e)
        {
            DelaySendingNextImpReadPacketTimer.Stop();
            m_ImpParent.m_Parent.StartReadCommandValue(
                m_CurrentReadCommandInfo.deviceCanCommand.Index,
                m_CurrentReadCommandInfo.deviceCanCommand.Subindex,
                m_ImpParent.m_Parent.m_CurrentModule);
        }

        /// <summary>
        /// Fires 700 ms after ReadCommandCyclic if no reply has stopped it, and sends the same read
        /// again. It is not restarted here, so it resends only once.
        /// </summary>
        private void TimeoutTimer_Tick(object sender, EventArgs e)
        {
            TimeoutTimer.Stop();
            m_ImpParent.m_Parent.StartReadCommandValue(
                m_CurrentReadCommandInfo.deviceCanCommand.Index,
                m_CurrentReadCommandInfo.deviceCanCommand.Subindex,
                m_ImpParent.m_Parent.m_CurrentModule);
        }

        /// <summary>
        /// Shows the queued message outside the reply handlers. While the last write is CS the box
        /// has no "Error!" caption, which covers the "Calibration is saved." notice.
        /// </summary>
        private void ShowErrorTimer_Tick(object sender, EventArgs e)
        {
            ShowErrorTimer.Stop();
            if (m_CurrentWriteCommandInfo.COMCmd == "CS")
                MessageBox.Show(m_CurrentErrorMessageText);
            else
                MessageBox.Show(m_CurrentErrorMessageText, "Error!");
            m_CurrentErrorMessageText = "";
        }

        /// <summary>
        /// Queues the message for ShowErrorTimer (200 ms), so the reply handlers do not block on a
        /// modal box.
        /// </summary>
        public void StartErrorMsgTimer(string ErrorStr)
        {
            try
            {
                m_CurrentErrorMessageText = ErrorStr;
                ShowErrorTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Records the command as the single pending read, then arms both the 700 ms timeout and
        /// the 30 ms send delay. Returns false without sending if the command has no CmdTxt.
        /// </summary>
        public bool ReadCommandCyclic(string cmdStr)
        {
            try
            {
                m_CurrentReadCommandInfo = GetCommandInfo(cmdStr);
                if (m_CurrentReadCommandInfo.CmdTxt != null)
                {
                    TimeoutTimer.Start();
                    DelaySendingNextImpReadPacketTimer.Start();
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Handles a read reply and stops the timeout. The result becomes float text for REAL
        /// commands, integer text otherwise, and "ERR" when the masked status is non-zero. At
        /// start-up the order is CE, FM, FL, NR, NT, CG, AZ, AG, CV, DP, DS, MR, TN, ZN, CI, CM1,
        /// CM2, CM3, ZI, ZR, ZT, TM, FT, ZM. A failed CE, FM, FL, NR, NT or CG read stops the
        /// chain, while the calibration reads continue past failures.
        /// </summary>
        public void EndReadCommandValueCyclic(int resultInt, float resultReal, int statusValue)
        {
            string l_ResultString;
            CommandEditInfoCyc l_EditInfo;

            l_ResultString = "";
            try
            {
                TimeoutTimer.Stop();
                m_StatusValue = statusValue;

                if ((m_StatusValue & 0x7f) == 0)
                {
                    if (m_CurrentReadCommandInfo.deviceCanCommand.DataType == "REAL")
                    {
                        l_ResultString = resultReal.ToString();
                    }
                    else
                    {
                        l_ResultString = resultInt.ToString();
                    }
                }
                else
                    l_ResultString = "ERR";

                switch (m_CurrentReadCommandInfo.COMCmd)
                {
                    case "CE":
                        // CE moves on to FM only during start-up. The re-read after saving stops
                        // here.
                        if (l_ResultString != "ERR")
                        {
                            m_CE_ValueOk = true;
                            m_CE_Value = l_ResultString;
                            TacTextBox.Text = m_CE_Value;
                            if (!m_AllInitDone)
                            {
                                ReadCommandCyclic("FM");
                            }
                        }
                        else
                            StartErrorMsgTimer("Error reading 'Enable Calibration' parameter!");
                        break;
                    case "GS":
                        if (l_ResultString != "ERR")
                        {
                            // Zero sample taken: the minimum-difference choice is enabled at index
                            // 4 (5%), then AZ, AG and CV are re-read.
                            if (m_ZeroCalIsOngoing)
                            {
                                m_ZeroSampleValue = int.Parse(l_ResultString);
                                UpdateStatusDisplay("CALIBRATING ZERO DONE.", Color.SpringGreen);
                                MinDiffLabel.Enabled = true;
                                MinGainZeroComboBox.Enabled = true;
                                // Setting the index raises SelectedIndexChanged, which replaces
                                // m_MinGainZeroDiff. With a GS Max of 100000 it becomes 5 * 100000
                                // / 100 = 5000.
                                MinGainZeroComboBox.SelectedIndex = 4;
                                CalibrateGainButton.Enabled = m_CG_ValueOk;
                                UpdateCalibCommandEditInfoList();
                            }
                            else if (m_GainCalIsOngoing)
                            {
                                m_GainSampleValue = int.Parse(l_ResultString);
                                // The span sample must differ from the zero sample by at least
                                // m_MinGainZeroDiff. With a zero of 1200 and a span of 3900 the
                                // gap is 2700, below the default 3000, so the span step is
                                // refused.
                                if (Math.Abs(m_GainSampleValue - m_ZeroSampleValue) < m_MinGainZeroDiff)
                                {
                                    m_GainCalIsOngoing = false;
                                    UpdateStatusDisplay("CALIBRATING SPAN FAILED!", Color.Red);
                                    StartErrorMsgTimer("No load on scale detected.\n\rPlease check that scale is loaded with correct weight.\r\n\r\nYou can adjust the minimum accepted difference between\r\nzero and span samples by decreasing the value of 'Min. Span - Zero'.\r\n\r\nCalibrating span aborted!");
                                }
                                else
                                    WriteCommandToDevice("CB2");
                            }
                        }
                        else if (m_ZeroCalIsOngoing)
                        {
                            m_ZeroCalIsOngoing = false;
                            // A failed zero sample resets it to 0, so a later span check compares
                            // against 0 if the difference choice was enabled earlier.
                            m_ZeroSampleValue = 0;
                            UpdateStatusDisplay("CALIBRATING ZERO FAILED!", Color.Red);
                            StartErrorMsgTimer("Error reading 'Sample' parameter!");
                        }
                        else if (m_GainCalIsOngoing)
                        {
                            m_GainCalIsOngoing = false;
                            UpdateStatusDisplay("CALIBRATING SPAN FAILED!", Color.Red);
                            StartErrorMsgTimer("Error reading 'Sample' parameter!");
                        }
                        break;
                    case "FM":
                        if (l_ResultString != "ERR")
                        {
                            // Any value other than "0" selects FIR. Setting the index also
                            // rebuilds the FL list in FilterModeComboBox_SelectedIndexChanged
                            // before the FL read selects an item.
                            if (l_ResultString == "0")
                                FilterModeComboBox.SelectedIndex = 0;
                            else
                                FilterModeComboBox.SelectedIndex = 1;
                            FilterModeLabel.Enabled = true;
                            FilterModeComboBox.Enabled = true;
                            ReadCommandCyclic("FL");
                        }
                        break;
                    case "FL":
                        if (l_ResultString != "ERR")
                        {
                            // The FL value is used directly as an item index. Both lists hold nine
                            // items, 0 to 8.
                            FilterValueComboBox.SelectedIndex = int.Parse(l_ResultString);
                            FilterValueLabel1.Enabled = true;
                            FilterValueLabel2.Enabled = true;
                            FilterValueComboBox.Enabled = true;
                            NoMotionRangeLabel.Enabled = true;
                            NoMotionRangeTextBox.Enabled = true;
                            NoMotionTimeLabel.Enabled = true;
                            NoMotionTimeTextBox.Enabled = true;
                            ReadCommandToTextBox("NR", NoMotionRangeTextBox);
                        }
                        break;
                    case "NR":
                        // The box is filled through m_CurrentReadTextBox. Its TextChanged handler
                        // validates the text, but cannot enable buttons while m_AllInitDone is
                        // false.
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            m_NR_ValueOk = true;
                            m_CurrentReadTextBox.Text = l_ResultString;
                            ReadCommandToTextBox("NT", NoMotionTimeTextBox);
                        }
                        else
                        {
                            m_NR_ValueOk = false;
                            m_CurrentReadTextBox.Text = "ERR";
                        }
                        break;
                    case "NT":
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            m_NT_ValueOk = true;
                            m_CurrentReadTextBox.Text = l_ResultString;
                            ReadCommandToTextBox("CG", GainValueTextBox);
                        }
                        else
                        {
                            m_NT_ValueOk = false;
                            m_CurrentReadTextBox.Text = "ERR";
                        }
                        break;
                    case "CV":
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            AG2_Label.Enabled = true;
                            AG2_TextBox.Enabled = true;
                            AG2_TextBox.Text = l_ResultString;
                        }
                        // During a zero or span flow the chain ends at CV: the flags are cleared,
                        // saving is offered, and m_AllInitDone is set again after
                        // UpdateCalibCommandEditInfoList cleared it.
                        if (m_ZeroCalIsOngoing || m_GainCalIsOngoing)
                        {
                            m_ZeroCalIsOngoing = false;
                            m_GainCalIsOngoing = false;
                            SaveCalibrationButton.Enabled = true;
                            WriteCalibrationButton.Enabled = false;
                            m_AllInitDone = true;
                        }
                        else
                            ReadCommandCyclic("DP");
                        break;
                    case "CG":
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            m_CG_ValueOk = true;
                            m_CurrentReadTextBox.Text = l_ResultString;

                            // Each successful CG read restores the default minimum gap.
                            m_MinGainZeroDiff = m_DefaultMinGainZero;

                            // Has no effect while m_AllInitDone is still false, as it is during
                            // start-up.
                            EnableWriteSaveButtons(false);
                            SaveCalibrationButton.Enabled = false;
                            CalibrateZeroButton.Select();
                            ReadCommandCyclic("AZ");
                        }
                        else
                        {
                            m_CG_ValueOk = false;
                            m_CurrentReadTextBox.Text = "ERR";
                        }
                        break;
                    case "AZ":
                        // A calibration read updates its control only on success. On failure the
                        // control keeps the disabled state from InitializeComponent and the chain
                        // moves on.
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("AG");
                        break;
                    case "AG":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("CV");
                        break;
                    case "DP":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                        {
                            // The decimal point is kept as m_CurrentDecimalPoint before it is
                            // shown.
                            m_CurrentDecimalPoint = l_ResultString;
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        }
                        ReadCommandCyclic("DS");
                        break;
                    case "DS":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("MR");
                        break;
                    case "MR":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("TN");
                        break;
                    case "TN":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("ZN");
                        break;
                    case "ZN":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("CI");
                        break;
                    case "CI":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("CM1");
                        break;
                    case "CM1":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("CM2");
                        break;
                    case "CM2":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("CM3");
                        break;
                    case "CM3":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("ZI");
                        break;
                    case "ZI":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("ZR");
                        break;
                    case "ZR":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("ZT");
                        break;
                    case "ZT":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("TM");
                        break;
                    case "TM":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("FT");
                        break;
                    // ZM is requested before the flags are set. If the table has no ZM the read is
                    // not scheduled, so FT also finishes start-up: edits become live and both
                    // calibrate buttons are enabled.
                    case "FT":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        ReadCommandCyclic("ZM");
                        m_AllInitDone = true;
                        WriteCalibrationButton.Enabled = false;
                        SaveCalibrationButton.Enabled = false;
                        CalibrateZeroButton.Enabled = true;
                        CalibrateGainButton.Enabled = true;
                        break;
                    // Last start-up step when ZM exists. A failed ZM read disables its label,
                    // which makes the write chain skip ZM.
                    case "ZM":
                        l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == m_CurrentReadCommandInfo.COMCmd);
                        if ((m_StatusValue & 0x7f) == 0)
                            UpdateCalibCommand(l_EditInfo, l_ResultString);
                        else
                            l_EditInfo.CommandLabel.Enabled = false;
                        m_AllInitDone = true;
                        WriteCalibrationButton.Enabled = false;
                        SaveCalibrationButton.Enabled = false;
                        CalibrateZeroButton.Enabled = true;
                        CalibrateGainButton.Enabled = true;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the device value as the entry's ReadValue, shows it, and enables the label and
        /// control. ValueChanged is cleared after the box is filled, so whatever the change events
        /// raised by filling it did, the entry ends up unedited.
        /// </summary>
        private void UpdateCalibCommand(CommandEditInfoCyc cei, string returnValue)
        {
            try
            {
                cei.ReadValue = returnValue;
                UpdateCalibCommandValues(cei);
                cei.ValueChanged = false;
                if (cei.UsedBox == BoxType.TxtBox)
                    ((TextBox)cei.CommandObjectBox).Enabled = true;
                else
                    ((ComboBox)cei.CommandObjectBox).Enabled = true;
                cei.CommandLabel.Enabled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts device values to display form. DS becomes its list index (20 gives 4; an
        /// unlisted value gives -1). AZ is divided by 10000 with four decimals (12345 gives
        /// 1.2345). AG uses only the first comma- or space-separated part, scaled the same way.
        /// Other commands are shown as read.
        /// </summary>
        private void UpdateCalibCommandValues(CommandEditInfoCyc cei)
        {
            char[] cArray = { ',', ' ' };
            String[] splitArray;

            try
            {
                switch (cei.CmdInfo.COMCmd)
                {
                    case "DS":
                        cei.UpdateValueBox(m_DS_ValueList.IndexOf(int.Parse(cei.ReadValue)).ToString());
                        break;
                    case "AZ":
                        cei.UpdateValueBox((float.Parse(cei.ReadValue)/10000).ToString("N4"));
                        break;
                    case "AG":
                        splitArray = cei.ReadValue.Split(cArray);
                        if (splitArray.Count() > 0)
                            cei.UpdateValueBox((float.Parse(splitArray[0]) / 10000).ToString("N4"));
                        break;
                    default:
                        cei.UpdateValueBox(cei.ReadValue);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// True only for CG.
        /// </summary>
        private bool ExcludeCommand(string command)
        {
            if (command == "CG")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Clears m_AllInitDone and restarts the calibration reads at AZ. While a zero or span flow
        /// is active, the CV handler ends the chain there.
        /// </summary>
        private void UpdateCalibCommandEditInfoList()
        {
            try
            {
                m_AllInitDone = false;
                ReadCommandCyclic("AZ");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the start-up chain with the CE read; every later read follows from
        /// EndReadCommandValueCyclic. False means the CE read could not be scheduled.
        /// </summary>
        private bool ReadFilterAndMotionAndCalibrationParameters()
        {
            try
            {
                if (!ReadCommandCyclic("CE"))
                {
                    StartErrorMsgTimer("Error reading 'Enable Calibration' parameter!");
                    return false;
                }
                return true;
            }
            catch
            {
            }
            StartErrorMsgTimer("Error reading 'Filter, Motion and Calibration' parameters!");
            return false;
        }

        /// <summary>
        /// Finds the first table entry with the given COMCmd. Callers test the result's CmdTxt for
        /// null to detect a command the table lacks.
        /// </summary>
        private CommandInfo GetCommandInfo(string commandString)
        {
            try
            {
                return m_CommandInfoList.FirstOrDefault(comInf => comInf.COMCmd == commandString);
            }
            catch
            {
                return new CommandInfo();
            }
        }

        /// <summary>
        /// Sends focus back to the last out-of-range box, blocks writing, and shows a range message
        /// for NR and for NT if either is still out of range.
        /// </summary>
        private void CheckAllRange()
        {
            if (!AllFilterRangeOk())
            {
                m_RangeErrorTextBox.Select();
                EnableWriteSaveButtons(false);
            }

            if (!m_NR_RangeOk)
                WriteRangeErrMess("NR", "'No Motion Range' ");
            if (!m_NT_RangeOk)
                WriteRangeErrMess("NT", "'No Motion Time' ");
        }

        /// <summary>
        /// True when the text parses as an int or is empty; any other text shows errText and
        /// returns false. An empty box gets a value on Leave.
        /// </summary>
        private bool ValidateText(string value, string errText)
        {
            bool errFlag = true;

            try
            {
                int.Parse(value);
            }
            catch
            {
                if (value != "")
                {
                    errFlag = false;
                    MessageBox.Show(errText);
                }
            }
            return errFlag;
        }

        /// <summary>
        /// Update and Refresh repaint the box at once, because these calls run inside event
        /// handlers.
        /// </summary>
        private void UpdateStatusDisplay(string status, Color color)
        {
            WaitWritingTextBox.Visible = true;
            WaitWritingTextBox.Text = status;
            WaitWritingTextBox.BackColor = color;
            WaitWritingTextBox.Update();
            WaitWritingTextBox.Refresh();
        }

        /// <summary>
        /// The message quotes the command table's Min and Max. Nothing is shown if the command is
        /// missing.
        /// </summary>
        private void WriteRangeErrMess(string commandString, string text)
        {
            CommandInfo cd;
            
            cd = GetCommandInfo(commandString);
            if (cd.COMCmd == commandString)
                MessageBox.Show(text + " value is out of range!\r\nValid range is " + cd.deviceCanCommand.Min + " to " + cd.deviceCanCommand.Max);
        }

        /// <summary>
        /// True only when value lies within the command's Min..Max, inclusive. With Min 1 and Max
        /// 100, 100 passes and 101 fails. A missing command or unparsable limits give false.
        /// </summary>
        private bool CheckValidRange(string commandString, int value)
        {
            try
            {
                CommandInfo cd;

                cd = GetCommandInfo(commandString);
                if (value < int.Parse(cd.deviceCanCommand.Min) || value > int.Parse(cd.deviceCanCommand.Max))
                    return false;
                else
                    return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Checks the range only if the text already passed ValidateText, and text that does not
        /// parse, such as an empty box, counts as in range. A failing box becomes
        /// m_RangeErrorTextBox.
        /// </summary>
        private bool ValidateRange(bool cmdValueOk, string commandString, TextBox textBox)
        {
            bool valueOk;

            valueOk = true;
            try
            {
                if (cmdValueOk)
                    valueOk = CheckValidRange(commandString, int.Parse(textBox.Text));
            }
            catch
            {
            }

            if (!valueOk)
                m_RangeErrorTextBox = textBox;

            return valueOk;
        }

        private bool AllFilterValueOk()
        {
            return (m_NR_ValueOk && m_NT_ValueOk);
        }

        private bool AllFilterRangeOk()
        {
            return (m_NR_RangeOk && m_NT_RangeOk);
        }

        /// <summary>
        /// Polls the parent's weight text and stability colour every 200 ms. The timer is stopped
        /// while the controls update and started again afterwards.
        /// </summary>
        private void ShowReadingsTimer_Tick(object sender, EventArgs e)
        {
			try
			{
                // FormClosing waits on this event so the timers are not disposed mid-tick. It
                // starts unsignalled, so closing before the first tick waits the full second.
                m_ReadingDataInTimerDone.Reset();
				ShowReadingsTimer.Stop();

				GrossTextBox.Text = m_ImpParent.m_Data1Weight;

				if (m_ImpParent.m_LoadStable == Color.Lime)
				    SignalStableTextBox.BackColor = Color.Lime;
				else
					SignalStableTextBox.BackColor = Color.Red;
				
				ShowReadingsTimer.Start();
			}
			catch
			{
			}
            m_ReadingDataInTimerDone.Set();
        }

        /// <summary>
        /// Ignored until m_AllInitDone. Any settings change withdraws saving, because saving is
        /// offered only after the NT write succeeds.
        /// </summary>
        private void EnableWriteSaveButtons(bool enable)
        {
            if (m_AllInitDone)
            {
                WriteSettingsButton.Enabled = enable;
                SaveSettingsButton.Enabled = false;
            }
        }

        /// <summary>
        /// Starts the FM, FL, NR, NT write chain; the later steps run in
        /// EndWriteCommandValueCyclic. If FM is disabled nothing is written and no error is shown.
        /// </summary>
        private void WriteSettingsButton_Click(object sender, EventArgs e)
        {
            bool l_CommandSent;

            if (AllFilterValueOk() && AllFilterRangeOk())
            {
                l_CommandSent = true;
                if (FilterModeComboBox.Enabled)
                    l_CommandSent = WriteCommandValueToDevice("FM", FilterModeComboBox.SelectedIndex.ToString());
                if (!l_CommandSent)
                    MessageBox.Show("Error writing settings parameters!");
            }
            else
                MessageBox.Show("'Motion and Setting' parameters are not valid!\r\nPlease correct.");
        }

        /// <summary>
        /// WP is written with its table Min as value. Saving is disabled as soon as the write is
        /// scheduled, not when the device replies.
        /// </summary>
        private void SaveSettingsButton_Click(object sender, EventArgs e)
        {
            if (!WriteCommandToDevice("WP"))
                MessageBox.Show("Error saving 'Motion and Setting' parameters!");
            else
                SaveSettingsButton.Enabled = false;
        }

        /// <summary>
        /// Swapping between the IIR and FIR lists clears the items, so the selected filter value
        /// index is saved and put back. It stays valid because both lists have nine items.
        /// </summary>
        private void FilterModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int l_SelectedComboxItem = FilterValueComboBox.SelectedIndex;
                InitFilterValueComboBox();
                FilterValueComboBox.SelectedIndex = l_SelectedComboxItem;
                EnableWriteSaveButtons(AllFilterValueOk());
            }
            catch
            {
            }
        }

        private void FilterValueComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableWriteSaveButtons(AllFilterValueOk());
        }

        /// <summary>
        /// Entering a filter combo box enforces the No Motion range checks first.
        /// </summary>
        private void FilterModeComboBox_Enter(object sender, EventArgs e)
        {
            CheckAllRange();
        }

        private void FilterValueComboBox_Enter(object sender, EventArgs e)
        {
            CheckAllRange();
        }

        /// <summary>
        /// Each edit checks the text and then the range. The range check is skipped, and counts as
        /// OK, when the text is not a valid integer.
        /// </summary>
        private void NoMotionRangeTextBox_TextChanged(object sender, EventArgs e)
        {
            m_NR_ValueOk = ValidateText(NoMotionRangeTextBox.Text, "Illegal 'No Motion Range' value");
            m_NR_RangeOk = ValidateRange(m_NR_ValueOk, "NR", NoMotionRangeTextBox);
            EnableWriteSaveButtons(AllFilterValueOk());
        }

        private void NoMotionTimeTextBox_TextChanged(object sender, EventArgs e)
        {
            m_NT_ValueOk = ValidateText(NoMotionTimeTextBox.Text, "Illegal 'No Motion Time' value");
            m_NT_RangeOk = ValidateRange(m_NT_ValueOk, "NT", NoMotionTimeTextBox);
            EnableWriteSaveButtons(AllFilterValueOk());
        }

        /// <summary>
        /// An emptied box becomes 0 on leaving, and its range is checked against that 0.
        /// </summary>
        private void NoMotionRangeTextBox_Leave(object sender, EventArgs e)
        {
            if (NoMotionRangeTextBox.Text == "")
            {
                NoMotionRangeTextBox.Text = "0";
                m_NR_RangeOk = ValidateRange(m_NR_ValueOk, "NR", NoMotionRangeTextBox);
            }
        }

        private void NoMotionTimeTextBox_Leave(object sender, EventArgs e)
        {
            if (NoMotionTimeTextBox.Text == "")
            {
                NoMotionTimeTextBox.Text = "0";
                m_NT_RangeOk = ValidateRange(m_NT_ValueOk, "NT", NoMotionTimeTextBox);
            }
        }

        /// <summary>
        /// Shared Enter handler of both No Motion boxes. Focus goes back to a box that failed its
        /// range check, and the range message is shown only on entering the other box, not the
        /// failing one.
        /// </summary>
        private void SettingsTextBox_Enter(object sender, EventArgs e)
        {
            if (!AllFilterRangeOk())
            {
                m_RangeErrorTextBox.Select();
                EnableWriteSaveButtons(false);
            }
            if (!m_NR_RangeOk && (TextBox)sender != NoMotionRangeTextBox)
                WriteRangeErrMess("NR", "'No Motion Range' ");
            if (!m_NT_RangeOk && (TextBox)sender != NoMotionTimeTextBox)
                WriteRangeErrMess("NT", "'No Motion Time' ");
        }

        /// <summary>
        /// Also wired to the Enter event of the Save All button.
        /// </summary>
        private void WriteSettingsButton_Enter(object sender, EventArgs e)
        {
            CheckAllRange();
        }

        /// <summary>
        /// False until the start-up reads are done. After that, every edit entry must report
        /// Value_Ok.
        /// </summary>
        private bool AllCalibValueOk()
        {
            if (m_AllInitDone)
            {
                foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
                {
                    if (!cei.Value_Ok)
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// An empty list counts as in range.
        /// </summary>
        private bool AllCalibRangeOk()
        {
            foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
            {
                if (!cei.Range_Ok)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Passes null as the control, whereas the Enter handlers pass the control being entered.
        /// The first failing entry blocks writing.
        /// </summary>
        private void CheckAllCalibRange()
        {
            foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
            {
                if (!cei.CheckRangeOk(null))
                {
                    EnableWriteCalibSaveButtons(false);
                    break;
                }
            }
        }

        /// <summary>
        /// Ignored until m_AllInitDone. Offering a write always withdraws saving, because saving is
        /// offered only when the write chain reaches FT or a calibration flow ends.
        /// </summary>
        private void EnableWriteCalibSaveButtons(bool enable)
        {
            if (m_AllInitDone)
            {
                WriteCalibrationButton.Enabled = enable;
                SaveCalibrationButton.Enabled = false;
            }
        }

        /// <summary>
        /// Shared Enter handler of every calibration control. The first entry that reports a range
        /// problem for the entered control disables writing.
        /// </summary>
        private void CalibrationCommandBox_Enter(object sender, EventArgs e)
        {
            foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
            {
                if (!cei.CheckRangeOk(sender))
                {
                    EnableWriteCalibSaveButtons(false);
                    break;
                }
            }
        }

        /// <summary>
        /// On leaving an emptied integer box, writes 0 into it and validates that value. Non-empty
        /// text is left to the TextChanged handler.
        /// </summary>
        private void CalibrationIntTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                int value;

                foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
                {
                    if (cei.UsedBox == BoxType.TxtBox && sender == cei.CommandObjectBox)
                    {
                        if (((TextBox)cei.CommandObjectBox).Text == "")
                        {
                            cei.UpdateValueBox("0");
                            value = int.Parse(((TextBox)sender).Text);
                            cei.ValidateRange(value, BoxType.TxtBox);
                        }
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// An emptied float box gets 0.0000, and is validated at the displayed value times 10000,
        /// the same scaling used when AZ and AG are written.
        /// </summary>
        private void CalibrationFloatTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                float value;

                foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
                {
                    if (cei.UsedBox == BoxType.TxtBox && sender == cei.CommandObjectBox)
                    {
                        if (((TextBox)cei.CommandObjectBox).Text == "")
                        {
                            cei.UpdateValueBox("0.0000");
                            value = float.Parse(((TextBox)sender).Text);
                            cei.ValidateRange(Convert.ToInt32(value * 10000), BoxType.TxtBox);
                        }
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only edits after start-up count. The integer boxes pass true and 1, while the float
        /// boxes below pass false and 10000.
        /// </summary>
        private void CalibrationIntTextBox_TextChanged(object sender, EventArgs e)
        {
            if (m_AllInitDone)
            {
                foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
                {
                    if (sender == cei.CommandObjectBox && cei.UsedBox == BoxType.TxtBox)
                    {
                        cei.ValidateChange(BoxType.TxtBox, true, 1);
                        EnableWriteCalibSaveButtons(AllCalibValueOk());
                        break;
                    }
                }
            }
        }

        private void CalibrationFloatTextBox_TextChanged(object sender, EventArgs e)
        {
            if (m_AllInitDone)
            {
                foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
                {
                    if (sender == cei.CommandObjectBox && cei.UsedBox == BoxType.TxtBox)
                    {
                        cei.ValidateChange(BoxType.TxtBox, false, 10000);
                        EnableWriteCalibSaveButtons(AllCalibValueOk());
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Combo box edits after start-up. FT item 2 ("Unused") is turned into item 3; setting the
        /// index inside this handler raises it again for item 3 before the outer call validates.
        /// </summary>
        private void CalibrationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_AllInitDone)
            {
                foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
                {
                    if (sender == cei.CommandObjectBox && cei.UsedBox == BoxType.CmbBox)
                    {
                        if (m_AllInitDone && cei.CommandObjectBox == FT_ComboBox && ((ComboBox)cei.CommandObjectBox).SelectedIndex == 2)
                        {
                            ((ComboBox)cei.CommandObjectBox).SelectedIndex = 3;
                        }
                        cei.ValidateChange(BoxType.CmbBox, true, 1);
                        EnableWriteCalibSaveButtons(AllCalibValueOk());
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Begins the calibration write chain at AZ, converting its text so 1.2345 is written as
        /// 12345. An unchanged AZ is skipped by calling EndWriteCommandValueCyclic with status 0,
        /// which goes on to AG. The button is disabled first, so the chain cannot be started twice.
        /// </summary>
        private void WriteCalibrationButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (AllCalibValueOk() && AllCalibRangeOk())
                {
                    float l_FloatValueToWrite;
                    CommandEditInfoCyc l_EditInfo;
                    
                    WriteCalibrationButton.Enabled = false;
                    l_FloatValueToWrite = float.Parse(AZ_TextBox.Text);
                    l_EditInfo = m_CommandEditInfoList.First(item => item.CmdInfo.COMCmd == "AZ");
                    if (l_EditInfo.ValueChanged && l_EditInfo.CommandLabel.Enabled)
                    {
                        // AG text is parsed here, so text that does not parse leaves the click
                        // through the catch before anything is written.
                        float.Parse(AG1_TextBox.Text);
                        WriteCommandValueToDevice("AZ", Convert.ToInt32(l_FloatValueToWrite*10000).ToString(), true);
                    }
                    else
                    {
                        m_CurrentWriteCommandInfo = l_EditInfo.CmdInfo;
                        EndWriteCommandValueCyclic(0);
                    }
                }
                else
                {
                    MessageBox.Show("Calibration parameters are not valid!\r\nPlease correct.");
                }
            }
            catch
            {
            }
        }

        private void WriteCalibrationButton_Enter(object sender, EventArgs e)
        {
            CheckAllCalibRange();
        }

        /// <summary>
        /// Load calibration: the zero and span group is usable, and the AZ and AG boxes are
        /// read-only.
        /// </summary>
        private void UseScaledCalibRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (UseScaledCalibRadioButton.Checked)
            {
                GainGroupBox.Enabled = true;
                
                AZ_TextBox.ReadOnly = true;
                AG1_TextBox.ReadOnly = true;
                AG2_TextBox.ReadOnly = true;
            }
        }

        /// <summary>
        /// Parameter calibration: the zero and span group is disabled, and AZ, AG and CV become
        /// editable.
        /// </summary>
        private void UseParameterCalibRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (UseParameterCalibRadioButton.Checked)
            {
                GainGroupBox.Enabled = false;

                AZ_TextBox.ReadOnly = false;
                AG1_TextBox.ReadOnly = false;
                AG2_TextBox.ReadOnly = false;
            }
        }

        /// <summary>
        /// Starts the zero flow: CB2, then CZ through CE, then a GS read for the zero sample, then
        /// the AZ, AG and CV refresh. Saving is withdrawn first, whether or not the user goes
        /// ahead.
        /// </summary>
        private void CalibrateZeroButton_Click(object sender, EventArgs e)
        {
            SaveCalibrationButton.Enabled = false;

            if (!SettingsErrorBreak())
            {
                if ((MessageBox.Show("Be sure scale is unloaded having no weight on it. \n\rAre you sure you want to continue?", "Calibrate Zero", MessageBoxButtons.YesNo)) == DialogResult.Yes)
                {
                    m_ZeroCalIsOngoing = true;
                    m_GainCalIsOngoing = false;
                    WriteCommandToDevice("CB2");
                }
            }
        }

        /// <summary>
        /// Starts the span flow. If a zero was calibrated in this session (MinDiffLabel enabled),
        /// GS is sampled and checked against the zero sample before CB2. Otherwise CB2 is written
        /// at once, and CG follows without the load check.
        /// </summary>
        private void CalibrateGainButton_Click(object sender, EventArgs e)
        {
            SaveCalibrationButton.Enabled =false;
            if (!SettingsErrorBreak())
            {
                if ((MessageBox.Show("Be sure that scale is loaded with correct weight. \n\rAre you sure you want to continue?", "Calibrate Span", MessageBoxButtons.YesNo)) == DialogResult.Yes)
                {
                    if (m_CG_ValueOk && m_CG_RangeOk && m_CE_ValueOk)
                    {
                        try
                        {
                            m_ZeroCalIsOngoing = false;
                            m_GainCalIsOngoing = true;
                            if (MinDiffLabel.Enabled)
                                ReadCommandCyclic("GS");
                            else
                                WriteCommandToDevice("CB2");
                        }
                        catch
                        {
                        }
                    }
                    else
                        MessageBox.Show("'Span Value' is not valid!\r\nPlease correct.");
                }
            }
        }

        /// <summary>
        /// On entry the button disables itself if the span text is invalid or out of range.
        /// </summary>
        private void CalibrateGainButton_Enter(object sender, EventArgs e)
        {
            CalibrateGainButton.Enabled = (m_CG_ValueOk && m_CG_RangeOk);
            if (!m_CG_RangeOk)
                WriteRangeErrMess("CG", "Span ");
        }

        /// <summary>
        /// CS is written with 0 after CE. Its reply disables both calibration buttons and re-reads
        /// CE.
        /// </summary>
        private void SaveCalibrationButton_Click(object sender, EventArgs e)
        {
            WriteCommandValueToDevice("CS", "0", true);
        }

        /// <summary>
        /// After start-up, the span button follows only the parse result; the range is checked
        /// again when the button is entered.
        /// </summary>
        private void GainValueTextBox_TextChanged(object sender, EventArgs e)
        {
            m_CG_ValueOk = ValidateText(GainValueTextBox.Text, "Illegal 'Span Increments' value");
            m_CG_RangeOk = ValidateRange(m_CG_ValueOk, "CG", GainValueTextBox);
 
            if (m_AllInitDone)
                CalibrateGainButton.Enabled = m_CG_ValueOk;
        }

        /// <summary>
        /// Runs the same entry checks as the calibration controls.
        /// </summary>
        private void GainValueTextBox_Enter(object sender, EventArgs e)
        {
            foreach (CommandEditInfoCyc cei in m_CommandEditInfoList)
            {
                if (!cei.CheckRangeOk(sender))
                {
                    EnableWriteCalibSaveButtons(false);
                    break;
                }
            }
        }

        /// <summary>
        /// An emptied span box becomes 1, not 0.
        /// </summary>
        private void GainValueTextBox_Leave(object sender, EventArgs e)
        {
            if (GainValueTextBox.Text == "")
            {
                GainValueTextBox.Text = "1";
                m_CG_RangeOk = ValidateRange(m_CG_ValueOk, "CG", GainValueTextBox);
            }
        }

        /// <summary>
        /// The minimum gap is (index + 1) percent of the GS command's table Max. Index 2 with a Max
        /// of 200000 gives 3 * 200000 / 100 = 6000. A Max that is zero, negative or unparsable
        /// leaves the gap unchanged.
        /// </summary>
        private void MinGainZeroComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CommandInfo cd;

                cd = GetCommandInfo("GS");
                int fs = int.Parse(cd.deviceCanCommand.Max);
                if (fs > 0)
                    m_MinGainZeroDiff = (MinGainZeroComboBox.SelectedIndex + 1)*fs/100;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks once about filter settings (unwritten before unsaved) and once about calibration
        /// (unwritten before unsaved). Any No keeps the dialog open.
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            if (WriteSettingsButton.Enabled)
            {
                if ((MessageBox.Show("'Filter and Motion' settings are not written!\r\nDo you want to exit?", "Exit?", MessageBoxButtons.YesNo)) != DialogResult.Yes)
                    return;
            }
            else if (SaveSettingsButton.Enabled)
            {
                if ((MessageBox.Show("'Filter and Motion' settings are not saved!\r\n\r\nDo you want to exit?", "Exit?", MessageBoxButtons.YesNo)) != DialogResult.Yes)
                    return;
            }
            if (WriteCalibrationButton.Enabled)
            {
                if ((MessageBox.Show("'Calibration' parameters are not written!\r\nDo you want to exit?", "Exit?", MessageBoxButtons.YesNo)) != DialogResult.Yes)
                    return;
            }
            else if (SaveCalibrationButton.Enabled)
            {
                if ((MessageBox.Show("Calibration are not saved!\r\n\r\nDo you want to exit?", "Exit?", MessageBoxButtons.YesNo)) != DialogResult.Yes)
                    return;
            }
            this.Close();
        }

        /// <summary>
        /// Waits up to 1000 ms for a running readings tick to finish, then stops and disposes the
        /// timers. Closing without the Exit button skips the questions about unsaved changes.
        /// </summary>
        private void CalibrationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                m_ReadingDataInTimerDone.WaitOne(1000);
                ShowReadingsTimer.Stop();
                ShowReadingsTimer.Dispose();
                WaitInitReadyTimer.Dispose();
                ShowErrorTimer.Dispose();
                TimeoutTimer.Dispose();
                DelaySendingNextImpWritePacketTimer.Dispose();
                DelaySendingNextImpReadPacketTimer.Dispose();
            }
            catch
            {
            }
        }

    }
}
