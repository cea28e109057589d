/*
 * Runs the main window of a viewer for the two devices the code handles, "DAD 143" and "EGM 187",
 * reached through ECAT_Driver. Once DeviceSelector returns a device, ReadInputDataTimer drives a
 * polling loop: each pass fills m_SelectedDevice.InputData from the driver, decodes weight, status
 * and I/O bits onto the form on throttled passes, and writes OutputData back. Parameters are read
 * or written in two ways: directly with ReadPDO/WritePDO, or by placing a request in OutputData
 * and matching the reply in a later tick, when CmdStatus crosses 0x80. For EGM 187 that handshake
 * first scans up to 20 modules for their ID and decimal count to build the module list, while DAD
 * 143 is handled as one module. Buttons and radio buttons only change bytes in OutputData, which
 * the next tick sends, and the command dialogs are given this form.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace EtherCAT_Viewer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sets the application culture to en-US before any control exists, so the "F" formats in
        /// the timer and the int and ushort parsing all use '.' as the decimal separator.
        /// m_SelectedNetworkStr and m_SelectedDevice start null, so DeviceSelector first gets a
        /// null network string and closing the form skips StopActivity until a network has been
        /// chosen.
        /// </summary>
        public MainForm()
        {
            Application.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
            InitializeComponent();
            
            ReadCommandLock = new Object();
            
            m_DummyWaiter = new AutoResetEvent(false);
            m_EthernetIpRxEvent = new AutoResetEvent(false);
            m_SelectedNetworkStr = null;
            m_SelectedDevice = null;
            m_DisplayCounter = 0;
            m_SendCounter = 0;
        }

        #region Private Variables 

        private object ReadCommandLock;
        private AutoResetEvent m_DummyWaiter;
        private AutoResetEvent m_EthernetIpRxEvent;

        /// <summary>
        /// Module number that the display and the per-module command bytes refer to. It is 0 while
        /// an EGM 187 scan runs or after a scan that found nothing, and the timer then skips the
        /// display. After a scan it is the chosen module's number, and for DAD 143 it is fixed at
        /// 1.
        /// </summary>
        public byte m_CurrentModule;
        /// <summary>
        /// Position of the current module both in m_ModuleInfoList and in ModulesListView. Both are
        /// filled in the same ascending module order, so one index serves both.
        /// </summary>
        public int m_CurrentIndex;
        /// <summary>
        /// Created in InitCommandListHandler when the form loads and passed to both command
        /// dialogs.
        /// </summary>
        public CommandInfoHandler m_CommandInfoHandler;
        /// <summary>
        /// Scratch record for the two scan replies of one module: the ID comes first, then the
        /// decimal count, and then the record is added to the lists.
        /// </summary>
        private ModuleInfo m_ModuleInfo;
        /// <summary>
        /// Array published when an EGM 187 scan ends with at least one module. The cyclic command
        /// dialog can hand back a replacement.
        /// </summary>
        private ModuleInfo[] m_ModuleInfoList;
        /// <summary>
        /// Collects the modules found during an EGM 187 scan. It is recreated each time that device
        /// is selected.
        /// </summary>
        private List<ModuleInfo> m_ModuleInfoListTmp;
        /// <summary>
        /// Picks the device-specific branch in every handler; only "EGM 187" and "DAD 143" have
        /// one. While it is empty, every switch falls to its default.
        /// </summary>
        public string m_DeviceName;

        /// <summary>
        /// Set when a command has been placed in OutputData. The tick that sees the reply clears
        /// it, and so does a tick with no listener for the reply.
        /// </summary>
        private bool m_WaitingForResult;
        /// <summary>
        /// Records whether CmdStatus was at least 0x80 when the command was started. A reply is
        /// recognised when that comparison flips, e.g. from 0x05 at start to 0x85 later.
        /// </summary>
        private bool m_CurrentSendBit;
        /// <summary>
        /// Set on device selection and on module change. The next display pass then copies the
        /// device's Data 1 type into the Gross/Net radio buttons and clears the flag, so the
        /// buttons follow the device instead of overwriting it.
        /// </summary>
        private bool m_Initializing;
        /// <summary>
        /// True while the EGM 187 module scan runs. m_DoGetID then tells whether the next request
        /// is for the ID (0x2900/0x08) or for the decimal count (0x2300/0x0B) of module
        /// m_CurrentIndexCounter.
        /// </summary>
        private bool m_DoMakeModulesList;
        private bool m_DoGetID;
        /// <summary>
        /// Gates the driver I/O and the restart of ReadInputDataTimer; clearing it ends the polling
        /// loop after the current tick.
        /// </summary>
        private bool m_DoContinue;
        /// <summary>
        /// Module number being scanned. The search for the next active module starts one above it.
        /// </summary>
        private int m_CurrentIndexCounter;
        /// <summary>
        /// The cyclic command dialog while it is open, null otherwise. The tick forwards the
        /// weight, the stability colour and command replies to it only when it is set.
        /// </summary>
        private CommandSelectorCANimp m_CommandSelectorCANimp;

        /// <summary>
        /// Device chosen in DeviceSelector. Its InputData and OutputData are the byte images
        /// exchanged with the driver on every tick.
        /// </summary>
        private ECAT_Device m_SelectedDevice;
        /// <summary>
        /// Network chosen in DeviceSelector and handed back to it the next time it opens.
        /// </summary>
        private string m_SelectedNetworkStr;

        /// <summary>
        /// Together with m_SendCounter this throttles the tick. The body runs when m_SendCounter
        /// has reached 5, and the display is redrawn when m_DisplayCounter has reached 4 within
        /// those passes, so roughly every twentieth tick.
        /// </summary>
        private int m_DisplayCounter;
        private int m_SendCounter;

        /// <summary>
        /// Decimal count used as "F" + m_CurrentDevice_DP: "3" turns 12.3456 into "12.346". After a
        /// failed read it becomes "", and "F" alone falls back to the culture's two digits.
        /// </summary>
        public string m_CurrentDevice_DP = "0";


        /// <summary>
        /// Prepared in InitCommandListHandler with the same index and subindex that the EGM 187
        /// scan uses for the decimal count (0x2300/0x0B) and the ID (0x2900/0x08). Both are used
        /// only through ReadCommandValue.
        /// </summary>
        CommandInfo m_DP_commandInfo; 
        CommandInfo m_ID_commandInfo; 
        #endregion

        /// <summary>
        /// Called when the main window is loaded. 
        /// </summary>
        
        private void MainForm_Load(object sender, EventArgs args)
        {
            // m_DeviceName stays empty until a device is chosen, so every device switch falls to
            // its default until then.
            m_DeviceName = "";
            this.Text += " Version 2.0.0.0";
            InitCommandListHandler();

            // Add text box for data 2 type to the same box as the module list
            Data2TypeListView.Location = ModulesListView.Location;
            // Moving the Data 2 type list into the module group box lets one box show either the
            // module list (EGM 187) or the Data 2 type list (DAD 143). The connect handler toggles
            // which one is visible.
            ModulesGroupBox.Controls.Add(Data2TypeListView);

            // Set column header wotths to width of widest string
            Data2TypeListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            ModulesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            // Must come after AutoResizeColumns, which sets the width adjusted here. The 21 pixels
            // keep the second column clear of the vertical scroll bar.
            ModulesListView.Columns[1].Width -= 21; // allow space for scroll bar
        }


        #region Methods for the module groupbox

        /// <summary>
        /// Initializes command info lists
        /// </summary>
        public void InitCommandListHandler()
        {
            // A failed InitInfoLists only shows a message; the handler is kept and the rest of the
            // setup still runs.
            m_CommandInfoHandler = new CommandInfoHandler();
            if (!m_CommandInfoHandler.InitInfoLists())
            {
                MessageBox.Show("Error when reading or initializing device info lists");
            }

            m_ModuleInfo = new ModuleInfo();

            // These two CommandInfo objects carry only an index and a subindex. ReadCommandValue
            // uses them through ReadPDO for DAD 143, on connect and after either command dialog
            // closes.
            m_DP_commandInfo = new CommandInfo();
            m_DP_commandInfo.deviceCanCommand.Index = 0x2300;
            m_DP_commandInfo.deviceCanCommand.Subindex = 0x0b;
            m_ID_commandInfo = new CommandInfo();
            m_ID_commandInfo.deviceCanCommand.Index = 0x2900;
            m_ID_commandInfo.deviceCanCommand.Subindex = 0x08;
        }

        /// <summary>
        /// Maps a field offset in the EGM 187 input layout to the current module's block, 12 bytes
        /// per module starting with module 1: module 3 and offset 2 give 12*2+2 = 26. The timer
        /// calls it only with m_CurrentModule &gt; 0. With 0 the sum is negative and the byte cast
        /// wraps it, e.g. offset 2 gives 246.
        /// </summary>
        public byte DataIndex(byte index)
        {
            return (byte)(12 * (m_CurrentModule - 1)+index);
        }
       
        #endregion


        #region Methods and events for controls

        /// <summary>
        /// Called when the 'Select Device' button is clicked. 
        /// </summary>
        private void ConnectDeviceButton_Click(object sender, EventArgs e)
        {
            // The outer catch swallows any exception from the device setup below, so a failure can
            // leave the form partly updated with no message.
            try
            {
                // Creates a new instance of the form which allows the user to modify
                // the device selection.
                DeviceSelector deviceSelector = null;
                try
                {

                    deviceSelector = new DeviceSelector(m_SelectedNetworkStr);

                    // Polling stops before the dialog opens and restarts only in a device case
                    // below, so the driver is not read while the selection may change.
                    m_DoContinue = false;
                    ReadInputDataTimer.Stop();
                    // If the user clicked 'OK' then the information will be updated. 

                    if (deviceSelector.ShowDialog() != DialogResult.Cancel)
                    {
                        // On Cancel these fields keep their previous values, so an earlier device,
                        // if any, is set up again below and polling resumes for it.
                        m_SelectedNetworkStr = deviceSelector.GetSelectedNetworkStr();
                        m_SelectedDevice = deviceSelector.GetSelectedDevice();

                    }
                    deviceSelector.Dispose();
                }
                catch
                {
                    MessageBox.Show("Error when selecting 'Select Device' button");
                    if (deviceSelector != null)
                    {
                        deviceSelector.Dispose();
                    }
                }
                if (m_SelectedDevice != null) // selected device exists
                {
                    // Update the name of the selected device.
                    m_DeviceName = m_SelectedDevice.Name;
                    DeviceNameText.Text = m_DeviceName;
                    DeviceAddressText.Text = m_SelectedDevice.Address;
                    
                    // Green marks that a device was selected.
                    SocketConnectedTextBox.BackColor = Color.Lime; // green
                    m_CurrentModule = 0;
                    ModulesGroupBox.Enabled = false;
                    // Makes the first display pass load the Gross/Net buttons, and for DAD 143 the
                    // Data 2 type, from the device.
                    m_Initializing = true;

                    switch (m_DeviceName)
                    {
                        #region EGM 187
                        // Starts the module scan. The list is cleared and m_CurrentModule stays 0,
                        // so nothing is displayed yet. The timer then issues one ID request and
                        // one decimal-count request for each active module.
                        case "EGM 187":
                            {
                                Data2TypeListView.Visible = false;
                                m_CurrentModule = 0;
                                ModulesGroupBox.Text = "Current Module";
                                ModulesGroupBox.Visible = true;
                                ModulesGroupBox.Enabled = false;
                                ModulesListView.Items.Clear();
                                ModulesListView.Visible = true;
                                Output3TextBox.Visible = true;
                                Output3Label.Visible = true;
                                Input0TextBox.Visible = false;
                                Input0Label.Visible = false;
                                Input1TextBox.Visible = false;
                                Input1Label.Visible = false;
                                // With m_DoGetID true and the counter at 0, the first scan step
                                // searches from module 1 upward.
                                m_DoMakeModulesList = true;
                                m_DoGetID = true;
                                m_CurrentIndexCounter = 0;
                                m_WaitingForResult = false;
                                m_ModuleInfoListTmp = new List<ModuleInfo>();

                                // The weight settings address the current module, so they are
                                // enabled only when the scan has found one.
                                WeigthSettingsGroupBox.Enabled = false;
                                CommandsAcyclicButton.Enabled = false;
                                // During and after the scan only the cyclic dialog can be opened
                                // for this device; the acyclic button stays disabled.
                                CommandsCyclicButton.Enabled = true;
                                SetTareButton.Enabled = false;
                                SetZeroButton.Enabled = false;
                                ResetTareButton.Enabled = false;
                                ResetZeroButton.Enabled = false;

                                m_DoContinue = true;
                                ReadInputDataTimer.Start();

                            }
                            break;
                        #endregion
                        #region DAD 143
                        // DAD 143 is handled as one module (m_CurrentModule 1) with no scan. The
                        // group box shows the Data 2 type list instead of modules, and all command
                        // buttons are enabled at once.
                        case "DAD 143":
                            {
                                ModulesListView.Visible = false;
                                ModulesGroupBox.Enabled = true;
                                ModulesGroupBox.Text = "Current Data 2 Type";
                                ModulesGroupBox.Visible = true;
                                ModulesListView.Items.Clear();
                                Data2TypeListView.Visible = true;

                                WeigthSettingsGroupBox.Enabled = true;
                                ServiceCommandsButton.Enabled = true; 
                                CommandsAcyclicButton.Enabled = true;
                                CommandsCyclicButton.Enabled = true;
                                SetTareButton.Enabled = true;
                                SetZeroButton.Enabled = true;
                                ResetTareButton.Enabled = true;
                                ResetZeroButton.Enabled = true;

                                Output3TextBox.Visible = false;
                                Output3Label.Visible = false;
                                Input0TextBox.Visible = true;
                                Input0Label.Visible = true;
                                Input1TextBox.Visible = true;
                                Input1Label.Visible = true;

                                m_CurrentModule = 1;
                                m_DoMakeModulesList = false;
                                m_DoGetID = false;
                                m_CurrentIndexCounter = 0;
                                m_WaitingForResult = false;
                                m_DoContinue = true;

                                // The timer starts first, but its ticks run on this same UI
                                // thread. Unless a message box is shown, they begin only after the
                                // two synchronous reads below return.
                                ReadInputDataTimer.Start();
                                string AdrRes;
                                // ushort.Parse expects a decimal number from 0 to 65535. The ID is
                                // stored as four hex digits with its bytes swapped: "4660" is
                                // 0x1234, which gives "1234" and then DeviceId "3412", the same
                                // low-byte-first order the EGM 187 scan produces. A string that
                                // does not parse throws into the outer catch and skips the
                                // decimal-count read.
                                if (ReadCommandValue(m_ID_commandInfo, 0, out AdrRes)) // get device id
                                {
                                    int t = ushort.Parse(AdrRes);
                                    AdrRes = t.ToString("X4");
                                    m_SelectedDevice.DeviceId = AdrRes.Substring(2, 2) + AdrRes.Substring(0, 2);
                                }
                                else
                                {
                                    MessageBox.Show("Could not read device id");
                                }
                                // Reads the decimal count straight into m_CurrentDevice_DP; on
                                // failure it becomes "".
                                ReadCommandValue(m_DP_commandInfo, m_CurrentModule, out m_CurrentDevice_DP);
                       
                            }
                            break;
                        #endregion
                        // An unrecognised name still shows as connected, but polling is not
                        // started and the buttons keep their previous state.
                        default:
                            // unknown device selected
                            break;
                    }
                }
                else // no device selected
                {
                    // No device: polling stops and the form returns to its empty state. Service
                    // Commands stays available.
                    m_DoContinue = false;
                    ReadInputDataTimer.Stop();
                    ModulesListView.Items.Clear();
                    ModulesGroupBox.Visible = false;
                    ModulesGroupBox.Enabled = false;
                    ModulesListView.Visible = false;
                    Data2TypeListView.Visible = false;

                    WeigthSettingsGroupBox.Enabled = false;
                    CyclicDataType1TextBox.Text = "";
                    CyclicDataType2TextBox.Text = "";

                    Output3TextBox.Visible = false;
                    Output3Label.Visible = false;
                    Input0TextBox.Visible = false;
                    Input0Label.Visible = false;
                    Input1TextBox.Visible = false;
                    Input1Label.Visible = false;
                    
                    CommandsAcyclicButton.Enabled = false;
                    CommandsCyclicButton.Enabled = false;
                    SetTareButton.Enabled = false;
                    SetZeroButton.Enabled = false;
                    ResetTareButton.Enabled = false;
                    ResetZeroButton.Enabled = false;
                    ServiceCommandsButton.Enabled = true;

                    DeviceNameText.Text = "";
                    DeviceAddressText.Text = "";
                    SocketConnectedTextBox.BackColor = Color.Red;
                }
            }
            catch { }

        }

        
        /// <summary>
        /// Called when timer detects a new input cycle.
        /// Reads process data for input and output and updates the form.
        /// </summary>
        private void ReadInputDataTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped for the whole pass and restarted at the end only if
            // m_DoContinue is still set. The 10 ms interval therefore runs from the end of one
            // pass, and a cleared flag ends the loop.
            ReadInputDataTimer.Stop();

            if ((m_DoContinue))
            {
                // Refreshes InputData from the device; every decode below reads this array.
                ECAT_Driver.GetInput(m_SelectedDevice.Device, m_SelectedDevice.InputData);
            }

            switch (m_DeviceName)
            {
                case ("DAD 143"):
                    {
                        // The counter is incremented after this check, so the body runs when the
                        // counter reads 5: on the sixth tick the first time, then on every fifth
                        // tick.
                        if (m_SendCounter > 4) // new 
                        {
                            m_SendCounter = 0;
                            // Redraws on the fifth throttled pass the first time, then on every
                            // fourth one, about every twentieth tick.
                            if (m_DisplayCounter > 3)
                            {
                                m_DisplayCounter = 0;
                                // Qualifier bits used below: 0x01 under range, 0x02 over range,
                                // 0x08 zero set, 0x10 stable, 0x20 tared.
                                byte status = m_SelectedDevice.InputData[DAD_Data_In.Qualifier];
                                byte read_status = m_SelectedDevice.InputData[17];
                                // IoStatus bits: 0x01 and 0x02 are inputs 0 and 1, and 0x10, 0x20
                                // and 0x40 are outputs 0 to 2.
                                byte i_o = m_SelectedDevice.InputData[DAD_Data_In.IoStatus];

                                // Under range is checked first, so it wins when both range bits
                                // are set. The weight is shown only when neither is set.
                                if ((status & 0x01) != 0)
                                {
                                    CyclicData1TextBox.Text = "Un Range";
                                }
                                else if ((status & 0x02) != 0)
                                {
                                    CyclicData1TextBox.Text = "Ov Range";
                                }
                                else
                                {
                                    // Data 1 is a 4-byte float in the machine's byte order, shown
                                    // with m_CurrentDevice_DP decimals.
                                    CyclicData1TextBox.Text = BitConverter.ToSingle(m_SelectedDevice.InputData, DAD_Data_In.Data1).ToString("F" + m_CurrentDevice_DP);
                                }

                                // Data 2 is shown without the range check applied to Data 1.
                                CyclicData2TextBox.Text = BitConverter.ToSingle(m_SelectedDevice.InputData, DAD_Data_In.Data2).ToString("F" + m_CurrentDevice_DP);

                                // A DataType1 of 0 means gross; any other value means net.
                                CyclicDataType1TextBox.Text = (m_SelectedDevice.InputData[DAD_Data_In.DataType1] == 0) ? "G" : "N";
                                if (m_Initializing)
                                {
                                    try
                                    {
                                        m_Initializing = false;
                                        // Selecting the item raises
                                        // Data2TypeListView_SelectedIndexChanged, which writes the
                                        // same index back to Select2 and sets the Data 2 letter. A
                                        // type byte above 4 throws and the catch ignores it.
                                        // Because m_Initializing is already false, no retry is
                                        // made.
                                        Data2TypeListView.Items[m_SelectedDevice.InputData[DAD_Data_In.DataType2]].Selected = true;

                                        // Checking a radio button raises CheckedChanged only if
                                        // its state changes. The handler then writes the device's
                                        // own value back to Select1.
                                        if (m_SelectedDevice.InputData[DAD_Data_In.DataType1] == 0)
                                        {
                                            GrossRadioButton.Checked = true;
                                        }
                                        else
                                        {
                                            NettoRadioButton.Checked = true;
                                        }
                                    }
                                    catch { }
                                }

                                Input0TextBox.Text = ((i_o & 0x01) == 0) ? "0" : "1";
                                Input1TextBox.Text = ((i_o & 0x02) == 0) ? "0" : "1";

                                Output0TextBox.Text = ((i_o & 0x10) == 0) ? "0" : "1";
                                Output1TextBox.Text = ((i_o & 0x20) == 0) ? "0" : "1";
                                Output2TextBox.Text = ((i_o & 0x40) == 0) ? "0" : "1";

                                TareSetTextBox.Text = ((status & 0x20) == 0) ? "0" : "1";
                                ZeroSetTextBox.Text = ((status & 0x08) == 0) ? "0" : "1";

                                if ((status & 0x10) != 0)
                                {
                                    SignalStableTextBox.BackColor = Color.Lime;
                                }
                                else
                                {
                                    SignalStableTextBox.BackColor = Color.Red;
                                }
                            }

                            m_DisplayCounter++;
                            // Weight and stability are copied, and command replies handled, only
                            // while the cyclic dialog is open.
                            if (m_CommandSelectorCANimp != null)
                            {
                                m_CommandSelectorCANimp.m_Data1Weight = CyclicData1TextBox.Text;
                                m_CommandSelectorCANimp.m_LoadStable = SignalStableTextBox.BackColor;
                               
                                // A reply is detected when CmdStatus crosses the 0x80 threshold,
                                // compared with the side recorded by StartReadCommandValue or
                                // StartWriteCommandValue. The send byte is then cleared.
                                if (m_WaitingForResult && m_CurrentSendBit != (BitConverter.ToInt32(m_SelectedDevice.InputData, DAD_Data_In.CmdStatus) >= 0x80))
                                {
                                    m_CurrentSendBit = (BitConverter.ToInt32(m_SelectedDevice.InputData, DAD_Data_In.CmdStatus) >= 0x80);
                                    m_WaitingForResult = false;
                                    m_SelectedDevice.OutputData[DAD_Data_Out.SendCmd] = 0;

                                    // This is some sort of response to a command
                                    if (m_SelectedDevice.OutputData[DAD_Data_Out.RW] == 0) // RW is supposed to be 1 when a read command is issued
                                    {
                                        // The RW byte still holds the operation set by the Start
                                        // method. A write (0) reports only CmdStatus. A read
                                        // passes the same four CmdRdData bytes as both an int and
                                        // a float, plus the status.
                                        m_CommandSelectorCANimp.EndWriteCommandValue(
                                            BitConverter.ToInt32(m_SelectedDevice.InputData, DAD_Data_In.CmdStatus));
                                    }
                                    else
                                    {
                                        m_CommandSelectorCANimp.EndReadCommandValue(
                                            BitConverter.ToInt32(m_SelectedDevice.InputData, DAD_Data_In.CmdRdData), BitConverter.ToSingle(m_SelectedDevice.InputData, DAD_Data_In.CmdRdData),
                                            BitConverter.ToInt32(m_SelectedDevice.InputData, DAD_Data_In.CmdStatus));
                                    }

                                }
                            }
                            else
                            {
                                // Without the cyclic dialog, any pending wait is dropped and its
                                // reply is never read.
                                m_WaitingForResult = false;
                            }
                        }
                        m_SendCounter++;
                        if (m_DoContinue) // new
                        {
                            // OutputData is sent on every tick, not only on throttled ones, so a
                            // button's change to it reaches the device on the next tick.
                            ECAT_Driver.SetOutput(m_SelectedDevice.Device, m_SelectedDevice.OutputData);
                        } 
                    }
                    break;
                #region EGM 187
                // Same throttle as DAD 143. Each module's fields are read at DataIndex offsets,
                // while ActiveModules and the command fields sit at fixed offsets.
                case("EGM 187"): 
                    {
                        if (m_SendCounter > 4) // new 
                        {
                            m_SendCounter = 0;

                            if (m_DisplayCounter > 3)
                            {
                                m_DisplayCounter = 0;

                                // Nothing is shown until the scan or the module list has set a
                                // module.
                                if (m_CurrentModule > 0)
                                {
                                    byte status = m_SelectedDevice.InputData[DataIndex(EGM_Data_In.Qualifier)];
                                    // The I/O byte follows the qualifier; its bits 0x01 to 0x08
                                    // are outputs 0 to 3.
                                    byte i_o = m_SelectedDevice.InputData[DataIndex(EGM_Data_In.Qualifier)+1];

                                    if ((status & 0x01) != 0)
                                    {
                                        CyclicData1TextBox.Text = "Un Range";
                                    }
                                    else if ((status & 0x02) != 0)
                                    {
                                        CyclicData1TextBox.Text = "Ov Range";
                                    }
                                    else
                                    {
                                        CyclicData1TextBox.Text = BitConverter.ToSingle(m_SelectedDevice.InputData, DataIndex(EGM_Data_In.Data1)).ToString("F" + m_CurrentDevice_DP);
                                    }
 
                                    CyclicData2TextBox.Text = BitConverter.ToSingle(m_SelectedDevice.InputData, DataIndex(EGM_Data_In.Data2)).ToString("F" + m_CurrentDevice_DP);

                                    CyclicDataType1TextBox.Text = (m_SelectedDevice.InputData[DataIndex(EGM_Data_In.DataType1)] == 0) ? "G" : "N";
                                    if (m_Initializing)
                                    {
                                        m_Initializing = false;

                                        if (m_SelectedDevice.InputData[DataIndex(EGM_Data_In.DataType1)] == 0)
                                        {
                                            GrossRadioButton.Checked = true;
                                        }
                                        else
                                        {
                                            NettoRadioButton.Checked = true;
                                        }
                                    }

                                    // DataType2 of 0 blanks the letter, 2 shows T and any other
                                    // value shows A.
                                    if (m_SelectedDevice.InputData[DataIndex(EGM_Data_In.DataType2)] == 0)
                                    {
                                        CyclicDataType2TextBox.Text = "";
                                    }
                                    else
                                    {
                                        CyclicDataType2TextBox.Text = (m_SelectedDevice.InputData[DataIndex(EGM_Data_In.DataType2)] == 2) ? "T" : "A";
                                    }

                                    Output0TextBox.Text = ((i_o & 0x01) == 0) ? "0" : "1";
                                    Output1TextBox.Text = ((i_o & 0x02) == 0) ? "0" : "1";
                                    Output2TextBox.Text = ((i_o & 0x04) == 0) ? "0" : "1";
                                    Output3TextBox.Text = ((i_o & 0x08) == 0) ? "0" : "1";

                                    TareSetTextBox.Text = ((status & 0x20) == 0) ? "0" : "1";
                                    ZeroSetTextBox.Text = ((status & 0x08) == 0) ? "0" : "1";

                                    if ((status & 0x10) != 0)
                                    {
                                        SignalStableTextBox.BackColor = Color.Lime;
                                    }
                                    else
                                    {
                                        SignalStableTextBox.BackColor = Color.Red;
                                    }
                                }
                            }
                            m_DisplayCounter++;
                            // Scan step, taken only when no request is pending. With m_DoGetID set
                            // it finds the next active module and requests its ID; otherwise it
                            // requests the decimal count of the module just identified.
                            if (m_DoMakeModulesList && !m_WaitingForResult)
                            {
                                if (m_DoGetID)                 //  get device id for module with address m_CurrentIndexCounter
                                {
                                    bool notDone = true;
                                    // The pre-increment moves past the module just handled. For
                                    // module i the ActiveModules word is tested at bit i-1, for i
                                    // from 1 to 20. With ActiveModules 0b101 the scan requests
                                    // modules 1 and 3, and after 3 the loop reaches 21 and the
                                    // scan ends.
                                    int i = ++m_CurrentIndexCounter;
                                    for (; i < 21; i++)
                                    {
                                        if ((BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.ActiveModules) & (1 << (i - 1))) != 0)
                                        {
                                            StartReadCommandValue(0x2900, 8, (byte)i);
                                            notDone = false;
                                            break;
                                        }
                                    }
                                    // Holds the module just requested, or 21 when none is left.
                                    // The ID reply stores it as ModuleNumber.
                                    m_CurrentIndexCounter = i;
                                    // With no further module, the collected list is published and
                                    // its first entry selected, which also sets the module and
                                    // decimal point. If no module answered with a non-zero ID, the
                                    // list is empty, m_ModuleInfoList keeps its previous value and
                                    // the group box and the weight settings stay disabled.
                                    if (notDone)
                                    {
                                        m_DoMakeModulesList = false;
                                        m_CurrentIndexCounter = 0;
                                        m_DoGetID = true;
                                        m_CurrentIndex = 0;

                                        if (m_ModuleInfoListTmp.Count() > 0)
                                        {
                                            m_ModuleInfoList = m_ModuleInfoListTmp.ToArray();
                                            // m_CurrentModule becomes non-zero here, so the next
                                            // display pass shows this module.
                                            m_CurrentModule = m_ModuleInfoList[0].ModuleNumber;
                                            m_CurrentDevice_DP = m_ModuleInfoList[0].DecimalPoint;
                                            ModulesGroupBox.Enabled = true;
                                            WeigthSettingsGroupBox.Enabled = true;
                                            SetTareButton.Enabled = true;
                                            SetZeroButton.Enabled = true;
                                            ResetTareButton.Enabled = true;
                                            ResetZeroButton.Enabled = true;
                                            // Selecting the first row raises
                                            // ModulesListView_SelectedIndexChanged. It sets the
                                            // same module and decimal count again and sets
                                            // m_Initializing, so the radio buttons are loaded from
                                            // this module.
                                            ModulesListView.Items[m_CurrentIndex].Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Second request for the same module: its decimal count, at
                                    // 0x2300/0x0B.
                                    StartReadCommandValue(0x2300, 0x0b, (byte)m_CurrentIndexCounter);
                                }
                            }

                            if (m_CommandSelectorCANimp != null)
                            {
                                m_CommandSelectorCANimp.m_Data1Weight = CyclicData1TextBox.Text;
                                m_CommandSelectorCANimp.m_LoadStable = SignalStableTextBox.BackColor;
                            }
                            // Unlike DAD 143, replies are checked here even with no cyclic dialog
                            // open, because the scan uses the same handshake.
                            if (m_WaitingForResult && m_CurrentSendBit != (BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.CmdStatus) >= 0x80))
                            {
                                m_CurrentSendBit = (BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.CmdStatus) >= 0x80);
                                m_WaitingForResult = false;
                                m_SelectedDevice.OutputData[EGM_Data_Out.SendCmd] = 0; // reset send bit

                                // While the scan runs, every reply belongs to it and none reaches
                                // the dialog.
                                if (m_DoMakeModulesList)
                                {
                                    if (m_DoGetID)
                                    {
                                        // The ID is the first two CmdRdData bytes in hex, low byte
                                        // first: bytes 34 12 give "3412".
                                        byte[] devByte = BitConverter.GetBytes(BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.CmdRdData));
                                        m_DoGetID = false;
                                        m_ModuleInfo.ModuleNumber = (byte)m_CurrentIndexCounter;
                                        m_ModuleInfo.DeviceId = devByte[0].ToString("X2") + devByte[1].ToString("X2");
                                    }
                                    else
                                    {
                                        // A module that answers with ID "0000" is skipped: no
                                        // decimal count is stored and it is not listed. The scan
                                        // still moves on, because m_DoGetID is set again.
                                        if (m_ModuleInfo.DeviceId != "0000")
                                        {
                                            // The decimal count is kept as the decimal string of
                                            // the read value, e.g. 2 becomes "2", ready for the
                                            // "F" format.
                                            m_ModuleInfo.DecimalPoint = BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.CmdRdData).ToString();
                                            m_ModuleInfoListTmp.Add(m_ModuleInfo);
                                            AddItemToModulesListView(m_ModuleInfo);
                                            ModulesListView.Update();
                                        }
                                        m_DoGetID = true;
                                    }
                                }
                                else       // This is some sort of response to a command
                                {
                                    // Outside the scan, replies go to the cyclic dialog if it is
                                    // open; otherwise they are dropped.
                                    if (m_CommandSelectorCANimp != null)
                                    {
                                        if (m_SelectedDevice.OutputData[EGM_Data_Out.RW] == 0) // RW is supposed to be 1 when a read command is issued
                                        {
                                            m_CommandSelectorCANimp.EndWriteCommandValue(
                                                BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.CmdStatus));
                                        }
                                        else
                                        {
                                            m_CommandSelectorCANimp.EndReadCommandValue(
                                                BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.CmdRdData),
                                                BitConverter.ToSingle(m_SelectedDevice.InputData, EGM_Data_In.CmdRdData),
                                                BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.CmdStatus));
                                        }
                                    }
                                    else
                                    {
                                        m_WaitingForResult = false;
                                    }
                                }

                            }
                        }
                        m_SendCounter++;
                        if (m_DoContinue)
                        {
                            ECAT_Driver.SetOutput(m_SelectedDevice.Device, m_SelectedDevice.OutputData);
                        }
                    }
                    break;
                #endregion
                default:

                    break;
            }
            if (m_DoContinue)        
            {
             ReadInputDataTimer.Start();
            }
        }

        /// <summary>
        /// Reset shortcut instruction after use
        /// </summary>
        private void ResetShortCmd_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops itself and clears the short command byte for the device
            // type. The next tick sends the cleared byte.
            ResetShortCmd.Stop();

            switch (m_DeviceName)
            {
                case ("DAD 143"):
                    {
                        m_SelectedDevice.OutputData[DAD_Data_Out.ShortCmd] = 0;
                    }
                    break;
                case ("EGM 187"):
                    {
                        // Uses m_CurrentModule at the time of clearing to find the module's byte.
                        m_SelectedDevice.OutputData[EGM_Data_Out.ModuleX_Cmd + m_CurrentModule] = 0;
                    }
                    break;
            }

        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Stops polling before the window closes. StopActivity runs only once a network
                // has been chosen, and any exception is ignored so closing goes ahead.
                m_DoContinue = false;
                ReadInputDataTimer.Stop();
                if (m_SelectedNetworkStr != null)
                {
                    ECAT_Driver.StopActivity();
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Adds a new module info item to the ModulesListView list
        /// </summary>
        /// <param name="moduleInfo"></param>
        public void AddItemToModulesListView(ModuleInfo moduleInfo)
        {
            // Module numbers are zero-padded to two digits, e.g. 3 becomes "03", so the list's
            // ascending text sort matches numeric order for 1 to 20. The Tag keeps the ModuleInfo
            // for the row.
            ListViewItem item = new ListViewItem(moduleInfo.ModuleNumber.ToString("D2"));
            item.SubItems.Add(moduleInfo.DeviceId);
            item.Tag = moduleInfo;
            item.EnsureVisible();
            ModulesListView.Items.Add(item);
        }

        /// <summary>
        /// Adds all module infos from the moduleInfo array to the ModulesListView list
        /// </summary>
        private void LoadModulesListView()
        {
            // Rebuilds the rows from m_ModuleInfoList and reselects m_CurrentIndex.
            ModulesListView.Items.Clear();
            foreach (ModuleInfo moduleInfo in m_ModuleInfoList)
            {
                AddItemToModulesListView(moduleInfo);
            }
            ModulesListView.Update();
            // Throws if m_CurrentIndex is beyond the rebuilt list.
            ModulesListView.Items[m_CurrentIndex].Selected = true;
        }


 /// <summary>
        /// Reads the current value for the specified command from the specified module
        /// </summary>
        /// <param name="commandInfo">Infodevice object with info about command.</param>
        /// <param name="moduleAddr">Address of module to read value from. 0 means module selected by user.</param>
        /// <param name="returnValue">For EtherCAT the read value is returned in this string</param>
        /// <returns>True if no error.</returns>
        public bool ReadCommandValue(CommandInfo commandInfo, byte moduleAddr, out string returnValue)
        {
            int error;
            byte[] ReadBuffer = new byte[4];
            int ReadBufferLen = 4;
            // Starts as "", so every failure path leaves "" in the caller's variable, including
            // m_CurrentDevice_DP when that is the target.
            returnValue = "";

            try
            {
                switch (m_DeviceName)
                {
                    case ("EGM 187"):
                        break;
                // Ints & realts
                default:

                    // Reads up to four bytes of the object at Index/Subindex through ReadPDO;
                    // ReadBufferLen is passed by reference.
                    error = ECAT_Driver.ReadPDO(m_SelectedDevice.Device, commandInfo.deviceCanCommand.Index,
                                  commandInfo.deviceCanCommand.Subindex, ref ReadBufferLen, ReadBuffer);

                    if (error != 0)
                    {
                        // IV and ID commands are shown as the first two bytes in hex, in buffer
                        // order. REAL values are shown as a float, and everything else as a 32-bit
                        // integer in decimal.
                        if ((commandInfo.COMCmd == "IV") || (commandInfo.COMCmd == "ID"))
                        {
                            returnValue = ReadBuffer[0].ToString("X2") + ReadBuffer[1].ToString("X2");
                        }
                        else if (commandInfo.deviceCanCommand.DataType == "REAL")
                        {
                            returnValue = (BitConverter.ToSingle(ReadBuffer, 0)).ToString();
                        }
                        else
                        {
                            returnValue = BitConverter.ToInt32(ReadBuffer, 0).ToString();
                        }
               
                        return true;
                    }
                    return false;
					
            }
            }
            catch
            {         
            }
            // Reached after an exception or the EGM 187 case. It shows a message and returns
            // false.
            MessageBox.Show("Can't read attribute value");
            return false;

        }
        
        /// <summary>
        /// Writes specified integer attribute value to the current module.
        /// Determines the attribute type and writes to the appropriate attribute. 
        /// </summary>
        /// <param name="index">Index of attribute value to be written to.</param>
        /// <param name="subIndex">SubIndex of attribute value to be written to.</param>
        /// <param name="moduleAddr">Slave address of module the value will be written to.</param>
        /// <param name="value">The value to be written as text.</param>
        /// <returns>True if no error.</returns>
        public bool WriteCommandValue(UInt16 index, byte subIndex, byte moduleAddr, string value)
        {
            int ReadBufferLen = 4;
            // int.Parse runs before the try, so text that is not an integer throws to the caller.
            // The value is sent as four bytes in machine order, e.g. "300" as 2C 01 00 00 on a
            // little-endian machine.
            byte[] wrtbuff = BitConverter.GetBytes(int.Parse(value));
            try
            {
                switch (m_DeviceName)
                {
                    case ("EGM 187"):
                        break;
                   // Ints
                    default:
                    {
                        // WritePDO is always given a length of four bytes.
                        int error = ECAT_Driver.WritePDO(m_SelectedDevice.Device, index,
                                                    subIndex, ReadBufferLen, wrtbuff);
                        if (error != 0) { return true; }
                        return false; 
                    }
            }
            }
            catch
            { 
            }
            MessageBox.Show("Can't write attribute value");
            return false;
        }

        /// <summary>
        /// Writes specified integer attribute value to the current module.
        /// Determines the attribute type and writes to the appropriate attribute. 
        /// </summary>
        /// <param name="commandInfo">Infodevice object with info about command.</param>
        /// <param name="moduleAddr">Slave address of module the value will be written to.</param>
        /// <param name="value">The value to be written as text.</param>
        /// <returns>True if no error.</returns>
        public bool WriteCommandValue(CommandInfo commandInfo, byte moduleAddr, string value)
        {
            // Same as the index/subindex overload, but takes both values from the CommandInfo.
            int ReadBufferLen = 4;
            byte[] wrtbuff = BitConverter.GetBytes(int.Parse(value));
            try
            {
                switch (m_DeviceName)
                {
                    case ("EGM 187"):
                        break;
                    // Ints
                    default:
                        {
                            int error = ECAT_Driver.WritePDO(m_SelectedDevice.Device, commandInfo.deviceCanCommand.Index,
                                                    commandInfo.deviceCanCommand.Subindex, ReadBufferLen, wrtbuff);
                            if (error != 0) { return true; }
                            return false;

                        }
                }
            }
            catch
            {
            }
            MessageBox.Show("Can't write attribute value");
            return false;
        }

        /// <summary>
        /// Starts reading the specified command value through the cyclic output data. 
        /// </summary>
        /// <param name="index">Index of attribute value to be read.</param>
        /// <param name="subIndex">SubIndex of attribute value to be read.</param>
        /// <param name="moduleAddr">Address of module to start read command value
        /// from. </param>
        /// <returns>True if no error.</returns>
        public bool StartReadCommandValue(UInt16 index, byte subIndex, byte moduleAddr)
        {

            try
            {
                // Only places the request in OutputData; the tick sends it and later matches the
                // reply. It returns true at once, and false only on an exception, e.g. with no
                // device selected.
                if (m_DeviceName == "EGM 187")
                {
                    m_SelectedDevice.OutputData[EGM_Data_Out.ModuleNumber] = moduleAddr;
                    // The index is written as two bytes: 0x2300 becomes 00 23 on a little-endian
                    // machine.
                    Array.Copy(BitConverter.GetBytes(index), 0, m_SelectedDevice.OutputData, EGM_Data_Out.Index, 2);
                    m_SelectedDevice.OutputData[EGM_Data_Out.Subindex] = subIndex;
                    m_SelectedDevice.OutputData[EGM_Data_Out.RW] = 1; // set read (operation code in EGM 187)
                    m_SelectedDevice.OutputData[EGM_Data_Out.SendCmd] = 1; // set send 
                    // Baseline for reply detection in the tick; see m_CurrentSendBit.
                    m_CurrentSendBit = BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.CmdStatus) >= 0x80;
                    m_WaitingForResult = true;
                    return true;
                }
                else
                {
                    Array.Copy(BitConverter.GetBytes(index), 0, m_SelectedDevice.OutputData, DAD_Data_Out.Index, 2);
                    m_SelectedDevice.OutputData[DAD_Data_Out.Subindex] = subIndex;
                    m_SelectedDevice.OutputData[DAD_Data_Out.RW] = 1; // set read (operation code in DAD 143)
                    m_SelectedDevice.OutputData[DAD_Data_Out.SendCmd] = 1; // set send 
                    m_CurrentSendBit = BitConverter.ToInt32(m_SelectedDevice.InputData, DAD_Data_In.CmdStatus) >= 0x80;
                    m_WaitingForResult = true;
                    return true;
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Starts writing the specified command value through the cyclic output data. 
        /// </summary>
        /// <param name="index">Index of attribute value to be written to.</param>
        /// <param name="subIndex">SubIndex of attribute value to be written to.</param>
        /// <param name="moduleAddr">Address of module to write the command value
        /// to. </param>
        /// <returns>True if no error.</returns>
        public bool StartWriteCommandValue(UInt16 index, byte subIndex, byte moduleAddr, string wrtValue)
        {

            try
            {
                // The value must parse as an int; on failure the catch returns false. On EGM 187,
                // ModuleNumber is written before the parse, so a bad value still changes it. On
                // DAD 143 the parse comes first.
                if (m_DeviceName == "EGM 187")
                {
                    m_SelectedDevice.OutputData[EGM_Data_Out.ModuleNumber] = moduleAddr;
                    // The value takes four bytes at CmdWrData. RW 0 marks a write, and the tick
                    // later reports only CmdStatus for it.
                    Array.Copy(BitConverter.GetBytes(int.Parse(wrtValue)), 0, m_SelectedDevice.OutputData, EGM_Data_Out.CmdWrData, 4);
                    Array.Copy(BitConverter.GetBytes(index), 0, m_SelectedDevice.OutputData, EGM_Data_Out.Index, 2);
                    m_SelectedDevice.OutputData[EGM_Data_Out.Subindex] = subIndex;
                    m_SelectedDevice.OutputData[EGM_Data_Out.RW] = 0; // set write (operation code in EGM 187)
                    m_SelectedDevice.OutputData[EGM_Data_Out.SendCmd] = 1; // set send 
                    m_CurrentSendBit = BitConverter.ToInt32(m_SelectedDevice.InputData, EGM_Data_In.CmdStatus) >= 0x80;
                    m_WaitingForResult = true;
                    return true;
                }
                else
                {
                    Array.Copy(BitConverter.GetBytes(int.Parse(wrtValue)), 0, m_SelectedDevice.OutputData, DAD_Data_Out.CmdWrData, 4);
                    Array.Copy(BitConverter.GetBytes(index), 0, m_SelectedDevice.OutputData, DAD_Data_Out.Index, 2);
                    m_SelectedDevice.OutputData[DAD_Data_Out.Subindex] = subIndex;
                    m_SelectedDevice.OutputData[DAD_Data_Out.RW] = 0; // set write (operation code in DAD 143)
                    m_SelectedDevice.OutputData[DAD_Data_Out.SendCmd] = 1; // set send 
                    m_CurrentSendBit = BitConverter.ToInt32(m_SelectedDevice.InputData, DAD_Data_In.CmdStatus) >= 0x80;
                    m_WaitingForResult = true;
                    return true;
                }
            }
            catch
            { }
            return false;
        }

        /// <summary>
        /// Called when a new module is selected in the ModulesListView box.
        /// Updates the settings and the display.
        /// </summary>
        private void ModulesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, and that case is
            // ignored. The row position indexes m_ModuleInfoList, which holds the modules in the
            // same order.
            if (ModulesListView.SelectedItems.Count != 0)
            {
                try
                {
                    m_CurrentModule = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].ModuleNumber;
                    m_CurrentDevice_DP = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].DecimalPoint;
                    m_CurrentIndex = ModulesListView.SelectedItems[0].Index;

                    // Makes the next display pass load the Gross/Net buttons from the newly
                    // selected module.
                    m_Initializing = true;
                }
                catch
                {
                    MessageBox.Show("Error reading modules info");
                }
            }
        }
        
        /// <summary>
        /// Called when a new Data2Type is selected in the Data2TypeListView box.
        /// Updates the settings and the display.
        /// </summary>
        private void Data2TypeListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Data2TypeListView.SelectedItems.Count != 0)
            {
                try
                {
                    // Only DAD 143 shows this list. The item position is the Data 2 type code
                    // written to OutputData[DAD_Data_Out.Select2], following the designer order
                    // Gross, Net, Tare, Average, Dosed.
                    m_SelectedDevice.OutputData[DAD_Data_Out.Select2] = (byte)(Data2TypeListView.SelectedItems[0].Index);

                    // Also reached when the timer selects the device's type on connect. The DAD
                    // 143 tick never sets the Data 2 letter, so this switch is its only source.
                    switch (Data2TypeListView.SelectedItems[0].Index)
                    {
                        case 0: // Gross
                            CyclicDataType2TextBox.Text = "G";
                            break;
                        case 1://Net
                            CyclicDataType2TextBox.Text = "N";
                            break;
                        case 2://Tara
                            CyclicDataType2TextBox.Text = "T";
                            break;
                        case 3://Average
                            CyclicDataType2TextBox.Text = "A";
                            break;
                        case 4://Dosed
                            CyclicDataType2TextBox.Text = "D";
                            break;
                    }
                 }
                catch
                {
                    MessageBox.Show("Error selecting Data 2 Type");
                }
            }
        }

        // Open dfalog box for explicit commands
        private void ServiceCommandsButton_Click(object sender, EventArgs e)
        {
            // The polling timer, if started, keeps running while this modal dialog is open,
            // because the dialog's message loop serves the Windows Forms timer. The dialog is
            // given this form.
            EGM_Settings settings = null;
            try
            {
                settings = new EGM_Settings(this);
                settings.ShowDialog();
                settings.Dispose();
            }
            catch
            {
                MessageBox.Show("Error when selecting 'Service Commands' button");
                if (settings != null)
                {
                    settings.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Opens the "Select Commands" dialog form used for reading and writing 
        /// current values to a device.
        /// </summary>
        private void CommandsExplicitButton_Click(object sender, EventArgs e)
        {
             // Polling pauses while this dialog is open. Afterwards EGM 187 reselects the current
             // module row and DAD 143 rereads its decimal count, both before polling restarts.
             CommandSelectorCANexp commandsView = null;
            try
            {
                if (m_DeviceName == "EGM 187")
                {
                    // Gets the module list published by the scan, which is still null if no scan
                    // has found a module.
                    commandsView = new CommandSelectorCANexp(this, m_ModuleInfoList, m_CommandInfoHandler);

                    m_DoContinue = false;
                    ReadInputDataTimer.Stop();
                    commandsView.ShowDialog();
                    // Reselecting raises SelectedIndexChanged only if the selection changed. With
                    // an empty list this line throws, and the catch shows a message.
                    ModulesListView.Items[m_CurrentIndex].Selected = true;
                    
                    m_DoContinue = true;
                    ReadInputDataTimer.Start();
                   
                }
                else
                {
                    commandsView = new CommandSelectorCANexp(this, m_SelectedDevice.DeviceId, m_CommandInfoHandler);

                    m_DoContinue = false;
                    ReadInputDataTimer.Stop();
                    commandsView.ShowDialog();

                    ReadCommandValue(m_DP_commandInfo, m_CurrentModule, out m_CurrentDevice_DP);
                    
                    m_DoContinue = true;
                    ReadInputDataTimer.Start();
                }
                commandsView.Dispose();
            }
            catch
            {
                MessageBox.Show("Error when selecting 'Commands View' button");
                if (commandsView != null)
                {
                    commandsView.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Opens the "Commands View" dialog form used to monitor command values
        /// using implicit command messages.
        /// </summary>
        private void CommandsImplicitButton_Click(object sender, EventArgs e)
        {
            
            // Unlike the acyclic dialog, polling keeps running while this modal dialog is open.
            // Each throttled tick copies weight and stability to it and routes command replies to
            // its End methods through m_CommandSelectorCANimp.
            try
            {
                if (m_DeviceName == "EGM 187")
                {
                    m_CommandSelectorCANimp =
                      new CommandSelectorCANimp(this, m_ModuleInfoList, m_CommandInfoHandler);
                    m_CommandSelectorCANimp.ShowDialog();
                    // The dialog can return a changed module list. The current row is then
                    // reselected and its decimal count taken from the returned list.
                    m_ModuleInfoList = m_CommandSelectorCANimp.GetModuleInfoList();
                    ModulesListView.Items[m_CurrentIndex].Selected = true;
                    m_CurrentDevice_DP = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].DecimalPoint;
                }
                else
                {
                    m_CommandSelectorCANimp =
                      new CommandSelectorCANimp(this, m_SelectedDevice.DeviceId, m_CommandInfoHandler);
                    m_CommandSelectorCANimp.ShowDialog();

                    ReadCommandValue(m_DP_commandInfo, m_CurrentModule, out m_CurrentDevice_DP);
                }
                
                m_CommandSelectorCANimp.Dispose();
            }
            catch
            {
                MessageBox.Show("Error when selecting 'Commands View' button");
                if (m_CommandSelectorCANimp != null)
                {
                    m_CommandSelectorCANimp.Dispose();
                }
            }
            // Cleared in every case, so the tick stops forwarding data and replies once the dialog
            // is gone.
            m_CommandSelectorCANimp = null;
        }

        /// <summary>
        /// Closes the window and exits the program.
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where polling stops and the driver activity is stopped.
            Close();
        }

        /// <summary>
        /// Short commands use one output byte: OutputData[ShortCmd] on DAD 143,
        /// OutputData[ModuleX_Cmd + module] on EGM 187. The values are 8 set tare, 4 reset tare, 2
        /// set zero and 1 reset zero. ResetShortCmd clears the set commands 200 ms later.
        /// </summary>
        private void SetTareButton_Click(object sender, EventArgs e)
        {
            switch (m_DeviceName)
            {
                case ("DAD 143"):
                    m_SelectedDevice.OutputData[DAD_Data_Out.ShortCmd] = 8;
                    break;
                case ("EGM 187"):
                    // EGM 187 keeps one command byte per module after ModuleX_Cmd, indexed by the
                    // module number, e.g. module 3 at ModuleX_Cmd + 3.
                    m_SelectedDevice.OutputData[EGM_Data_Out.ModuleX_Cmd + m_CurrentModule] = 8; 
                    break;
            }
            ResetShortCmd.Start();
        }

        /// <summary>
        /// Writes 4 and starts no timer, so the byte keeps this value until another command writes
        /// it.
        /// </summary>
        private void ResetTareButton_Click(object sender, EventArgs e)
        {
            switch (m_DeviceName)
            {

                case ("DAD 143"):
                    m_SelectedDevice.OutputData[DAD_Data_Out.ShortCmd] = 4;
                    break;
                case ("EGM 187"):
                    m_SelectedDevice.OutputData[EGM_Data_Out.ModuleX_Cmd + m_CurrentModule] = 4; 
                    break;
            }
            
        }

        private void SetZeroButton_Click(object sender, EventArgs e)
        {
            switch (m_DeviceName)
            {
                case ("DAD 143"):
                    m_SelectedDevice.OutputData[DAD_Data_Out.ShortCmd] = 2;
                    break;
                case ("EGM 187"):
                    m_SelectedDevice.OutputData[EGM_Data_Out.ModuleX_Cmd + m_CurrentModule] = 2; 
                    break;
            }
            ResetShortCmd.Start();
        }

        /// <summary>
        /// Writes 1 and starts no timer, so the byte keeps this value until another command writes
        /// it.
        /// </summary>
        private void ResetZeroButton_Click(object sender, EventArgs e)
        {
            switch (m_DeviceName)
            {
                case ("DAD 143"):
                    m_SelectedDevice.OutputData[DAD_Data_Out.ShortCmd] = 1;
                    break;
                case ("EGM 187"):
                    m_SelectedDevice.OutputData[EGM_Data_Out.ModuleX_Cmd + m_CurrentModule] = 1;
                    break;
            }
        }

        private void GrossRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Raised when the button is checked and when it is unchecked. Only the checked case
            // writes, so a change of selection writes once.
            if (GrossRadioButton.Checked)
            {
                // On EGM 187, gross (0x80) or net (0x40) goes into the same per-module byte as the
                // tare and zero commands and replaces any value still there. DAD 143 has its own
                // byte, OutputData[DAD_Data_Out.Select1].
                switch (m_DeviceName)
                {
                    case ("DAD 143"):
                        {
                            m_SelectedDevice.OutputData[DAD_Data_Out.Select1] = 0;
                        }
                        break;
                    case ("EGM 187"):
                        {
                            m_SelectedDevice.OutputData[EGM_Data_Out.ModuleX_Cmd + m_CurrentModule] = 0x80; 
                        }
                        break;
                }
  
            }
        }

        /// <summary>
        /// Mirror of the gross handler: it writes 1 to Select1 for DAD 143, or 0x40 to the module's
        /// command byte for EGM 187. It is also raised when the timer loads the device's current
        /// type with m_Initializing set.
        /// </summary>
        private void NettoRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (NettoRadioButton.Checked)
            {
                switch (m_DeviceName)
                {
                    case ("DAD 143"):
                        {
                            m_SelectedDevice.OutputData[DAD_Data_Out.Select1] = 1;
                        }
                        break;
                    case ("EGM 187"):
                        {
                            m_SelectedDevice.OutputData[EGM_Data_Out.ModuleX_Cmd + m_CurrentModule] = 0x40;
                        }
                        break;
                }
            }
        }

        #endregion

    }
}
