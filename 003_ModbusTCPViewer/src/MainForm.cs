/*
 * Polls a weighing device over Modbus TCP from a WinForms timer and shows its weights, status
 * flags and I/O bits, for two device families told apart by the ID string read on connect.
 * ConnectDeviceButton_Click opens a ModBusInterface and starts ReadInputDataTimer; each tick reads
 * the device's input image, decodes it into the text boxes, advances any pending parameter read or
 * write, and writes the whole output image back. Button and radio handlers never talk to the
 * device themselves; they only change fields of m_DAD_Data_Out or m_EGM_Data_Out, which the next
 * tick sends. Parameter commands use a toggle handshake: a request sets SendCmd and records the
 * top bit of the command status, and the reply counts as ready once that bit flips. The address
 * lives in a PortInfo that is written to a binary file after a successful connect and read back at
 * start-up.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using System.Net;

namespace Modbus_TCP_Viewer
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decimal digits, as text, appended to "F" when formatting weights; "2" gives "F2", so
        /// 12.3456 shows as "12.35". Set from a decimal-point reply or from the selected module.
        /// </summary>
        public string m_CurrentDevice_DP = "0";
        /// <summary>
        /// DAD device ID as four hex digits, built from the ID reply and handed to the command
        /// selector.
        /// </summary>
        private string m_CurrentDAD143_ID = "0";
        /// <summary>
        /// Result of the last check in AddressTextBox_Leave; connecting is refused while it is
        /// false.
        /// </summary>
        private bool m_AdressOk = true;
        private object ReadCommandLock;

        // DUMMY VARIABLES USED FOR .NET COMPILER ...
        private AutoResetEvent m_DummyWaiter;
        private AutoResetEvent m_EthernetIpRxEvent;

        // VARIABLER FOR MODUL KOMMUNIKATION ... 
        private PortInfo            m_ModbusPortInfo;
        /// <summary>
        /// EGM module number (1 to 20) whose data the tick reads and whose ModuleCmd slot the tare,
        /// zero and Gross/Net handlers write at index m_CurrentModule - 1, so those handlers need
        /// it to be at least 1. Zero means no module chosen.
        /// </summary>
        public  byte                m_CurrentModule;
        /// <summary>
        /// Position of the chosen module both in m_ModuleInfoList and in ModulesListView; the two
        /// must stay in the same order.
        /// </summary>
        public int                  m_CurrentIndex;

        public CommandInfoHandler   m_CommandInfoHandler;

        /// <summary>
        /// Scratch record for the scan: the ID reply fills its number and ID, the decimal-point
        /// reply completes it before it is appended.
        /// </summary>
        private ModuleInfo          m_ModuleInfo;
        /// <summary>
        /// Modules found by the last scan, in ascending module number, indexed by ListView row
        /// position.
        /// </summary>
        private ModuleInfo[]        m_ModuleInfoList;
        /// <summary>
        /// Collects modules during a scan; copied to m_ModuleInfoList only when the scan ends with
        /// at least one entry.
        /// </summary>
        private List<ModuleInfo>    m_ModuleInfoListTmp;
    
        /// <summary>
        /// ID read on connect; every device switch in this class matches it exactly, so only "EGM
        /// 187.1", "DAD 143.1" and "DAD 143.2" lead to any polling.
        /// </summary>
        public string               m_DeviceName;
                                    
        /// <summary>
        /// True from the moment a read or write request is placed in the output image until the
        /// pass that sees the status toggle bit change.
        /// </summary>
        private bool                m_WaitingForResult;
        /// <summary>
        /// Top bit of the command status (CmdStatus &gt;= 128) as it stood when the current command
        /// was issued; a different value on a later read means the device has answered.
        /// </summary>
        private bool                m_CurrentSendBit;
                                    
        /// <summary>
        /// Set on connect and on module selection so the next display refresh copies the device's
        /// Data 1 type into the Gross/Net radio buttons.
        /// </summary>
        private bool                m_Initializing;
        /// <summary>
        /// EGM only: the module scan is still running.
        /// </summary>
        private bool                m_DoMakeModulesList;
        /// <summary>
        /// DAD only: ID and decimal point still need reading; set again after the commands dialog
        /// closes.
        /// </summary>
        private bool                m_DoGetIDandDP;
        /// <summary>
        /// Which half of an ID-then-decimal-point pair comes next; true means the ID.
        /// </summary>
        private bool                m_DoGetID;
        /// <summary>
        /// Cleared on disconnect, on closing and on any polling error; the tick restarts its timer
        /// only while this is true.
        /// </summary>
        private bool                m_DoContinue;
        /// <summary>
        /// EGM scan cursor: the module number last asked for its ID, or 21 once no active module is
        /// left.
        /// </summary>
        private int                 m_CurrentIndexCounter;
                                    
        /// <summary>
        /// Non-null only while the commands dialog is open; the tick then forwards command replies,
        /// the shown weight and the stability color to it.
        /// </summary>
        private CommandSelectorCANimp  m_CommandSelectorCANimp;
                                    
        /// <summary>
        /// Open connection; stays null until the first connect.
        /// </summary>
        private ModBusInterface       m_SelectedDeviceM;
        /// <summary>
        /// Folder, with trailing backslash, that holds the Config file; empty when the folder does
        /// not exist, and then saving and loading do nothing.
        /// </summary>
        private string              m_DataFileFolder;
                                    
        /// <summary>
        /// Tick counters that throttle decoding and display; see ReadInputDataTimer_Tick for the
        /// numbers.
        /// </summary>
        private int                 m_DisplayCounter;
        private int                 m_SendCounter;
                                    
        /// <summary>
        /// Output images written to the device on every tick; handlers change their fields and the
        /// next write carries the change.
        /// </summary>
        private DAD_Data_Out        m_DAD_Data_Out;
        private EGM_Data_Out        m_EGM_Data_Out;
        /// <summary>
        /// Command status from the latest input read; both Start methods take the toggle bit from
        /// it.
        /// </summary>
        private int                 m_CmdStatus;

        public MainForm()
        {
            // Fixes the culture before any control is built so weight formatting and parsing give
            // the same text on every machine, e.g. "12.35" rather than "12,35".
            Application.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            
            // Must run before AddressTextBox is read below.
            InitializeComponent();

            ReadCommandLock             = new object();
            m_DummyWaiter               = new AutoResetEvent(false);
            m_EthernetIpRxEvent         = new AutoResetEvent(false);
            m_DisplayCounter            = 0;
            m_SendCounter               = 0;

            // Must exist before any tare, zero or Gross/Net action indexes it by module number.
            // One byte for each of the 20 module numbers the scan covers.
            m_EGM_Data_Out.ModuleCmd = new byte[20];

            // Init tool variables
            m_ModbusPortInfo                    = new PortInfo();
            // Seeds the port info with the address typed into the box; a loaded configuration
            // replaces it.
            m_ModbusPortInfo.ipAddressStr       = AddressTextBox.Text;

            // SET UP VARIABLES            
            m_DataFileFolder    = "";
            // Nothing here creates the folder, so without it the configuration is never saved or
            // loaded.
            if (CheckDataFilePathExists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Quadevan & Zaltero\\Modbus TCP Viewer"))
            {
                LoadConfiguration();
            }
        }
        
        /// <summary>
        /// Runs after the constructor: builds the command info lists and arranges the two list
        /// views inside the module group box.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Clear Device name
            m_DeviceName = "";

            // Set title text to contain correct version test
            this.Text += " Version 2.1.0.0";
                                    
            // Create List view Dummy Commandlist !
            InitCommandListHandler();       
	    
		    // Puts the Data 2 type list at the same spot inside the group box as the modules list,
		    // so the connect handler can switch between them by visibility alone.
		    Data2TypeListView.Location = ModulesListView.Location;
            ModulesGroupBox.Controls.Add(Data2TypeListView);
            Data2TypeListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		    ModulesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            ModulesListView.Columns[1].Width -= 21;
        }

        /// <summary>
        /// Rebuilds the command info handler and only reports, without stopping, when its lists
        /// fail to load.
        /// </summary>
        public void InitCommandListHandler()
        {
            // Initialize command info class
            m_CommandInfoHandler = new CommandInfoHandler();

            // Read and initialize command info lists            
            if (!m_CommandInfoHandler.InitInfoLists())
            {
                MessageBox.Show("Error when reading or initializing device info lists");
            }
            
            // Class used when downloading modules data from the balance  
            m_ModuleInfo = new ModuleInfo();
        }

        /// <summary>
        /// Returns whether the folder exists and, as a side effect, sets m_DataFileFolder to it
        /// plus a backslash, or to empty.
        /// </summary>
        private bool CheckDataFilePathExists(String checkPath)
        {
            if (Directory.Exists(checkPath))
            {
                m_DataFileFolder = checkPath + "\\";
                return true;
            }
            else
            {
                m_DataFileFolder = "";
                return false;
            }
        }

        /// <summary>
        /// Writes m_ModbusPortInfo to the Config file in the data folder after each successful
        /// connect, so the last working address is kept. A missing Config subfolder or any write
        /// error ends in a message box only.
        /// </summary>
        private void SaveConfiguration()
        {
            try
            {
                if (m_DataFileFolder != "")
                {
                    IFormatter formatter = new BinaryFormatter();
                    // FileMode.Create replaces an existing file.
                    Stream stream = new FileStream(m_DataFileFolder + @"Config\ConfigurationInfo.con", FileMode.Create);
                    formatter.Serialize(stream, m_ModbusPortInfo);
                    stream.Close();
                }
            }
            catch
            {
                MessageBox.Show("Error writing configuration");
            }
        }
        
        /// <summary>
        /// Reads the saved PortInfo back and shows its address; a missing or empty file, a read
        /// error or a type the binder refuses leaves the constructor's defaults in place, silently.
        /// </summary>
        private void LoadConfiguration()
        {
            try
            {
                if (m_DataFileFolder != "")
                {
                    if (File.Exists(m_DataFileFolder + @"Config\ConfigurationInfo.con"))
                    {
                        IFormatter formatter = new BinaryFormatter();
                        // Every type named in the stream goes through ConfigurationBinder; a
                        // refused type throws, Deserialize fails and the inner catch keeps the old
                        // m_ModbusPortInfo.
                        formatter.Binder = new ConfigurationBinder();
                        Stream stream = new FileStream(m_DataFileFolder + @"Config\ConfigurationInfo.con", FileMode.Open);
                        // An empty file is skipped rather than deserialized.
                        if (stream.Length > 0)
                        {
                            try
                            {
                                m_ModbusPortInfo = (PortInfo)formatter.Deserialize(stream);
                                // A null saved address keeps the text box value.
                                if (m_ModbusPortInfo.ipAddressStr != null)
                                {
                                    AddressTextBox.Text = m_ModbusPortInfo.ipAddressStr;
                                }
                            }
                            catch { }
                        }
                        stream.Close();
                    }
                }
            }
            catch { }
        }

        // Only lets the configuration file resolve to the program's own types and plain values
        private sealed class ConfigurationBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the assembly-qualified name; a name that resolves to nothing is refused the
            /// same way as a disallowed type.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException("Type not allowed in configuration: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Array types are unwrapped to their element type first, so int[][] is judged as int.
            /// Allowed are types from the assembly that defines PortInfo, string, and any value
            /// type.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                while (type.IsArray)
                {
                    type = type.GetElementType();
                }
                return type.Assembly == typeof(PortInfo).Assembly || type == typeof(string) || type.IsValueType;
            }
        }

        public string TextAdjustIpAddressText(String textToAdjust)
        {
            String tmpString = textToAdjust;
            // Any exception, e.g. an index past the end of short input, is swallowed and the text
            // trimmed so far is returned.
            try
            {
                if (tmpString.Count<char>() > 6)
                {
                    // Length is re-read on each pass because removals shorten the string; stopping
                    // two short keeps i + 2 inside it for the checks below.
                    for (int i = 0; i < tmpString.Count<char>() - 2; i++)
                    {
                        if (i == 0)
                        {
                            while ((tmpString[i] == '0') && (tmpString[i + 1] != '.') && (tmpString.Count<char>() > 6))
                            {
                                tmpString = tmpString.Remove(i, 1);
                            }
                        }
                        else if (tmpString[i] == '.')
                        {
                            // After each dot the same rule applies to the next group: ".007."
                            // shrinks to ".7." and ".000." to ".0.".
                            while ((tmpString[i + 1] == '0') && (tmpString[i + 2] != '.') && (tmpString.Count<char>() > 6))
                            {
                                tmpString = tmpString.Remove(i + 1, 1);
                            }
                        }
                    }
                }
            }
            catch
            { }
            return tmpString;
        }

        /// <summary>
        /// Normalizes the address when focus leaves, then lets IPAddress.Parse decide validity; a
        /// bad value is only reported and flagged, not reverted.
        /// </summary>
        private void AddressTextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                AddressTextBox.Text = TextAdjustIpAddressText(AddressTextBox.Text);
                IPAddress.Parse(AddressTextBox.Text);
                m_AdressOk = true;
            }
            catch
            {
                m_AdressOk = false; MessageBox.Show("Illegal 'Address' value.");
            }
        }
        
        /// <summary>
        /// Connect and disconnect share this button, told apart by its caption, so the caption
        /// doubles as the connection state. Any exception is swallowed without a message.
        /// </summary>
        private void ConnectDeviceButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (ConnectDeviceButton.Text == "Connect Device")
                {
                    if (!m_AdressOk) { MessageBox.Show("Please correct 'Address' value."); return; }
                    // Reset so the EGM tick reads no module data until the scan picks a module.
                    m_CurrentModule = 0;
                    ModulesGroupBox.Enabled = false;
                    m_Initializing = true;
                    // Copied into the port info before opening and, on success, saved with it.
                    m_ModbusPortInfo.ipAddressStr = AddressTextBox.Text;

                    m_SelectedDeviceM = new ModBusInterface(m_ModbusPortInfo);
                    if (m_SelectedDeviceM.OpenPort() == ErrorCodes.NO_ERROR)
                    {
                        ConnectDeviceButton.Text            = "Disconnect Device";
                        SocketConnectedTextBox.BackColor    = Color.Lime;
                    
                        // Read Device Id, store in member variable and print in text box
                        m_SelectedDeviceM.ReadDeviceId(out m_DeviceName);
                        DeviceNameText.Text = m_DeviceName;
                                                
                        // Only these exact IDs set up polling; for any other name the port stays
                        // open and the button reads Disconnect Device, but the timer is never
                        // started.
                        switch (m_DeviceName)
                        {
                            case "EGM 187.1":
                                Data2TypeListView.Visible   = false;
                                m_CurrentModule             = 0;                    // Module address number - Base = 0

                                ModulesGroupBox.Text        = "Current Module";
                                ModulesGroupBox.Visible     = true; 
                                ModulesGroupBox.Enabled     = false;
                                ModulesListView.Items.Clear();
                                ModulesListView.Visible     = true;
                                          
                                Output3TextBox.Visible      = true;
                                Output3Label.Visible        = true;
                                Input0TextBox.Visible       = false;
                                Input0Label.Visible         = false;
                                Input1TextBox.Visible       = false;
                                Input1Label.Visible         = false;

                                CommandsViewButton.Enabled  = true;
                            
                                m_DoGetIDandDP              = false;
                                // The scan starts from counter 0, so the first command asks module
                                // 1 onward for its ID.
                                m_DoMakeModulesList         = true;
                                m_DoGetID                   = true;                 // First action -> Read ID, next/then Read Decimal Point.
                                m_CurrentIndexCounter       = 0;
                                m_WaitingForResult          = false;
                                m_ModuleInfoListTmp         = new List<ModuleInfo>();

                                // The weight settings address the current module, so they are
                                // enabled only when the scan has found one.
                                WeigthSettingsGroupBox.Enabled  = false;
                                SetTareButton.Enabled           = false;
                                SetZeroButton.Enabled           = false;
                                ResetTareButton.Enabled         = false;
                                ResetZeroButton.Enabled         = false;
                                
                                // START CONTINOUS COMMUNICATION WITH THE DEVICE .
                                m_DoContinue                    = true;

                                // Saved only after the device has answered with a known ID.
                                SaveConfiguration();
                                // The first tick comes one 10 ms interval later; each tick
                                // restarts the timer itself.
                                ReadInputDataTimer.Start();
                                break;

                            case "DAD 143.1":
                            case "DAD 143.2":
                                // Both DAD IDs display under one name; m_DeviceName keeps the full
                                // ID, which the switches rely on.
                                DeviceNameText.Text             = "DAD 143";
                                ModulesListView.Visible         = false;
                                ModulesGroupBox.Enabled         = true;
                                ModulesGroupBox.Text            = "Current Data 2 Type";
                                ModulesGroupBox.Visible         = true;
                                
                                ModulesListView.Items.Clear();
                                Data2TypeListView.Visible       = true;
                           
                                // No module scan is needed here, so all weight controls are
                                // enabled at once.
                                WeigthSettingsGroupBox.Enabled  = true;
                                ServiceCommandsButton.Enabled   = true;
                                CommandsViewButton.Enabled      = true;
                                SetTareButton.Enabled           = true;
                                SetZeroButton.Enabled           = true;
                                ResetTareButton.Enabled         = true;
                                ResetZeroButton.Enabled         = true;
                                
                                Output3TextBox.Visible          = false;
                                Output3Label.Visible            = false;
                                Input0TextBox.Visible           = true;
                                Input0Label.Visible             = true;
                                Input1TextBox.Visible           = true;
                                Input1Label.Visible             = true;
                                
                                // The DAD branches in this class use ShortCmd and Select1, not
                                // ModuleCmd, so this value is not read on the DAD path.
                                m_CurrentModule = 1;

                                m_DoMakeModulesList = false;
                                // ID and then decimal point are read one after the other once
                                // polling starts.
                                m_DoGetIDandDP = true;
                                m_DoGetID = true;                                   // First action -> Read ID, next/then Read Decimal Point.
                                m_CurrentIndexCounter = 0;
                                m_WaitingForResult = false;
                                
                                // START CONTINOUS COMMUNICATION WITH THE DEVICE .
                                m_DoContinue = true;
                                
                                SaveConfiguration();
                                ReadInputDataTimer.Start();
                                break;

                        }
                    }
                    else
                    {
                        MessageBox.Show("Could not open ModbusTCP connection");
                    }
                }
                else
                {
                    // The flag is cleared and the timer stopped before the port closes, so no
                    // later tick writes to a closed connection.
                    ConnectDeviceButton.Text = "Connect Device";
                    SocketConnectedTextBox.BackColor = Color.Red;
                    
                    m_DoContinue = false;
                    ReadInputDataTimer.Stop();
                    m_SelectedDeviceM.ClosePort();
                    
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

                    SetTareButton.Enabled = false;
                    SetZeroButton.Enabled = false;
                    ResetTareButton.Enabled = false;
                    ResetZeroButton.Enabled = false;
                    // Service Commands stays available while disconnected.
                    ServiceCommandsButton.Enabled = true;
                    CommandsViewButton.Enabled = false;
                    DeviceNameText.Text = "";
                }

            }
            catch { }
        }

        /// <summary>
        /// Runs on the UI thread at the 10 ms timer interval while connected. Stopping the timer
        /// first and restarting it at the end keeps ticks from overlapping when I/O is slow, so the
        /// real period is 10 ms plus the time spent here. Every tick reads the input and writes the
        /// output image; decoding and command handling run once per five ticks, the display on
        /// every fourth of those runs.
        /// </summary>
        private void ReadInputDataTimer_Tick(object sender, EventArgs e)
        {
            ReadInputDataTimer.Stop();
            try
            {
                if (m_DoContinue)
                {
                    // We are used for all balance types, need to make switch here ...
                    switch (m_DeviceName)
                    {
                        case "DAD 143.1":
                        case "DAD 143.2":
                            DAD_Data_In data;

                            // Read on every tick so m_CmdStatus always holds the latest toggle
                            // bit.
                            m_SelectedDeviceM.ReadDAD_In_Data(out data);
                            m_CmdStatus = data.CmdStatus;

                            // The counter rises by one per tick; the block runs when it passes 4,
                            // resets to 0 and is counted up to 1 again below, so it runs at ticks
                            // 6, 11, 16 and so on.
                            if (m_SendCounter > 4)
                            {
                                m_SendCounter = 0;
                            
                                // Only update display every forth time ...
                                if (m_DisplayCounter > 3)
                                {
                                    // Reached on the fifth block run and then on every fourth, so
                                    // the display refreshes every 20 ticks, about 200 ms plus
                                    // processing time.
                                    m_DisplayCounter = 0;
                                
                                    // Bit 1 wins over bit 2; either replaces the Data 1 number
                                    // with a range text, while Data 2 is always shown as a number,
                                    // e.g. DP "3" and 1.5 give "1.500".
                                    if ((data.Qualifier & 1) != 0)
                                    {
                                        CyclicData1TextBox.Text = "Un Range";
                                    }
                                    else if ((data.Qualifier & 2) != 0)
                                    {
                                        CyclicData1TextBox.Text = "Ov Range";
                                    }
                                    else
                                    {
                                        CyclicData1TextBox.Text = data.Data1.ToString("F" + m_CurrentDevice_DP);
                                    }
                                    CyclicData2TextBox.Text = data.Data2.ToString("F" + m_CurrentDevice_DP);

                                    // DataType1 0 shows "G", any other value "N".
                                    CyclicDataType1TextBox.Text = data.DataType1 == 0 ? "G" : "N";

                                    if (m_Initializing)
                                    {
                                        m_Initializing = false;
                                        try
                                        {
                                            // DataType2 selects the matching Data 2 row, whose
                                            // handler writes Select2; a value outside 0 to 4
                                            // throws and the empty catch also skips the radio
                                            // buttons. Checking a radio button raises its
                                            // CheckedChanged handler, which writes Select1, so
                                            // syncing the display also sends the device's own
                                            // choice back.
                                            Data2TypeListView.Items[data.DataType2].Selected = true;

                                            if (data.DataType1 == 0)
                                            {
                                                GrossRadioButton.Checked = true;
                                            }
                                            else
                                            {
                                                NettoRadioButton.Checked = true;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }

                                    // Inputs come from IoStatus bits 1 and 2, outputs from bits
                                    // 16, 32 and 64; each box shows "1" when its bit is set.
                                    Input0TextBox.Text                  = ((data.IoStatus & 1) == 0)    ? "0" : "1";
                                    Input1TextBox.Text                  = ((data.IoStatus & 2) == 0)    ? "0" : "1";
                                    Output0TextBox.Text                 = ((data.IoStatus & 16) == 0)   ? "0" : "1";
                                    Output1TextBox.Text                 = ((data.IoStatus & 32) == 0)   ? "0" : "1";
                                    Output2TextBox.Text                 = ((data.IoStatus & 64) == 0)   ? "0" : "1";
                                    
                                    // Qualifier bit 32 drives the tare box, bit 8 the zero box and
                                    // bit 16 the stability color.
                                    TareSetTextBox.Text                 = ((data.Qualifier & 32) == 0)  ? "0" : "1";
                                    ZeroSetTextBox.Text                 = ((data.Qualifier & 8) == 0)   ? "0" : "1";
                                    if ((data.Qualifier & 16) != 0)
                                    {
                                        SignalStableTextBox.BackColor = Color.Lime;
                                    }
                                    else
                                    {
                                        SignalStableTextBox.BackColor = Color.Red;
                                    }
                                }
                                m_DisplayCounter++;

                                // are we getting commands from device , first Id the Decimal Point ?????
                                if (m_DoGetIDandDP)
                                {
                                    // Issues the next read only when nothing is pending; the reply
                                    // check further down sees the same status in this pass, so the
                                    // reply is handled on a later pass at the earliest.
                                    if (!m_WaitingForResult)
                                    {
                                        m_CurrentSendBit = (data.CmdStatus >= 128);
                                        if (m_DoGetID)
                                        {
                                            // The DAD branch of StartReadCommandValue ignores the
                                            // module address.
                                            StartReadCommandValue(0x2900, 8, 0);
                                        }
                                        else
                                        {
                                            StartReadCommandValue(0x2300, 0x0b, 0);
                                        }
                                    }
                                }

                                // Between display refreshes the dialog gets the values shown at
                                // the last refresh.
                                if (m_CommandSelectorCANimp != null)
                                {
                                    m_CommandSelectorCANimp.m_Data1Weight   = CyclicData1TextBox.Text;
                                    m_CommandSelectorCANimp.m_LoadStable    = SignalStableTextBox.BackColor;
                                }

                                if (m_WaitingForResult)
                                {
                                    // A reply is recognised when the toggle bit differs from the
                                    // one recorded at issue time.
                                    if (m_CurrentSendBit != (data.CmdStatus >= 128))
                                    {
                                        m_CurrentSendBit = (data.CmdStatus >= 128);
                                        m_WaitingForResult = false;
                                        // Clears the request so this tick's output write no longer
                                        // asks for a command.
                                        m_DAD_Data_Out.SendCmd = 0;
                                        if (m_DoGetIDandDP)
                                        {
                                            if (m_DoGetID)
                                            {
                                                // Low byte first: CmdRdData 0x1234 gives "3412" on a
                                                // little-endian machine.
                                                Byte[] tmpIdBytes   = BitConverter.GetBytes(data.CmdRdData);
                                                m_DoGetID           = false;
                                                m_CurrentDAD143_ID  = tmpIdBytes[0].ToString("X2") + tmpIdBytes[1].ToString("X2");
                                            }
                                            else
                                            {
                                                // The decimal-point reply completes the pair;
                                                // m_DoGetID is reset so a later request starts with
                                                // the ID again.
                                                m_CurrentDevice_DP  = data.CmdRdData.ToString();
                                                m_DoGetIDandDP      = false;
                                                m_DoGetID           = true;
                                            }
                                        }
                                        else
                                        {
                                            if (m_CommandSelectorCANimp != null)
                                            {
                                                // RW 0 marks a write and 1 a read, as set by the
                                                // Start methods; a read reply goes out both raw and
                                                // with its first four bytes reinterpreted as a
                                                // float.
                                                if (m_DAD_Data_Out.RW == 0)
                                                {
                                                    m_CommandSelectorCANimp.EndWriteCommandValue(data.CmdStatus);
                                                }
                                                else
                                                {
                                                    m_CommandSelectorCANimp.EndReadCommandValue(data.CmdRdData, BitConverter.ToSingle(BitConverter.GetBytes(data.CmdRdData), 0), data.CmdStatus);
                                                }
                                            }
                                            else
                                            {
                                                m_WaitingForResult = false;
                                            }
                                        }
                                    }
                                }
                            }
                            m_SendCounter++;

                            // The output image is written on every tick, even when the block above
                            // was skipped, so a handler's change reaches the device on the next
                            // tick's write.
                            if (m_DoContinue)
                            {
                                m_SelectedDeviceM.WriteDAD_Out_Data(m_DAD_Data_Out);
                            }
                            break;
                    
                        case "EGM 187.1":
                            EGM_Data_In egm_Data;
                            EGM_Status_In statusReadBack;

                            // The status carries the command status, the read data and the
                            // active-module mask; per-module weight data is read only at display
                            // refresh.
                            m_SelectedDeviceM.ReadEGM_In_Status(out statusReadBack);
                            m_CmdStatus = statusReadBack.CmdStatus;

                            if (m_SendCounter > 4)
                            {
                                m_SendCounter = 0;

                                // Only update display every fourth time ...
                                if (m_DisplayCounter > 3)
                                {
                                    m_DisplayCounter = 0;
                                    // With no module chosen, no module data is read and the
                                    // display keeps its last values.
                                    if (m_CurrentModule > 0)
                                    {
                                        m_SelectedDeviceM.ReadEGM_In_Data(m_CurrentModule, out egm_Data);

                                        if ((egm_Data.Qualifier & 1) != 0)
                                        {
                                            CyclicData1TextBox.Text = "Un Range";
                                        }
                                        else if ((egm_Data.Qualifier & 2) != 0)
                                        {
                                            CyclicData1TextBox.Text = "Ov Range";
                                        }
                                        else
                                        {
                                            CyclicData1TextBox.Text = egm_Data.Data1.ToString("F" + m_CurrentDevice_DP);
                                        }

                                        CyclicData2TextBox.Text = egm_Data.Data2.ToString("F" + m_CurrentDevice_DP);

                                        CyclicDataType1TextBox.Text = egm_Data.DataType1 == 0 ? "G" : "N";

                                        if (m_Initializing)
                                        {
                                            m_Initializing = false;
                                            if (egm_Data.DataType1 == 0)
                                            {
                                                GrossRadioButton.Checked = true;
                                            }
                                            else
                                            {
                                                NettoRadioButton.Checked = true;
                                            }
                                        }

                                        // DataType2 0 clears the box, 2 shows "T" and any other
                                        // non-zero value "A".
                                        if (egm_Data.DataType2 != 0)
                                        {
                                            CyclicDataType2TextBox.Text = egm_Data.DataType2 == 2 ? "T" : "A";
                                        }
                                        else
                                        {
                                            CyclicDataType2TextBox.Text = "";
                                        }

                                        // Outputs 0 to 3 come from Qualifier bits 256, 512, 1024
                                        // and 2048, not from an I/O word as on the DAD.
                                        Output0TextBox.Text = ((egm_Data.Qualifier & 256) == 0) ? "0" : "1";
                                        Output1TextBox.Text = ((egm_Data.Qualifier & 512) == 0) ? "0" : "1";
                                        Output2TextBox.Text = ((egm_Data.Qualifier & 1024) == 0) ? "0" : "1";
                                        Output3TextBox.Text = ((egm_Data.Qualifier & 2048) == 0) ? "0" : "1";
                                        TareSetTextBox.Text = ((egm_Data.Qualifier & 32) == 0) ? "0" : "1";
                                        ZeroSetTextBox.Text = ((egm_Data.Qualifier & 8) == 0) ? "0" : "1";
                                        if ((egm_Data.Qualifier & 16) != 0)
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

                                // Can we use this module ?????
                                if (m_DoMakeModulesList)
                                {
                                    // The scan alternates ID and decimal-point reads for each
                                    // active module, one command at a time.
                                    if (!m_WaitingForResult)
                                    {
                                        if (m_DoGetID)
                                        {
                                            bool notDone = true;
                                            m_CurrentIndexCounter++;
                                            int i;
                                            for (i = m_CurrentIndexCounter; i < 21; i++)
                                            {
                                                // Bit i - 1 stands for module i. With mask 0b101 the
                                                // first search finds module 1; after its two replies
                                                // the next starts at 2, skips it and stops at 3; the
                                                // one after that runs 4 to 20 and ends at 21.
                                                if ((statusReadBack.ActiveModules & (1u << (i - 1))) != 0)   // (1 = Ready, 0 = Not Ok)
                                                {
                                                    m_CurrentSendBit = (statusReadBack.CmdStatus >= 128);
                                                    StartReadCommandValue(0x2900, 8, (byte)i);                               // Read Device ID
                                                    notDone = false;
                                                    break;
                                                }
                                            }
                                            // Ends at 21 when no further active module exists,
                                            // which is what leaves notDone true.
                                            m_CurrentIndexCounter = i;

                                            if (notDone)
                                            {
                                                // No More Module to be added
                                                m_DoMakeModulesList = false;
                                                m_CurrentIndexCounter = 0;
                                                m_DoGetID = true;
                                                m_CurrentIndex = 0;

                                                // If no module was found, the list stays empty,
                                                // m_CurrentModule stays 0, module data is never
                                                // read and the weight settings stay disabled.
                                                if (m_ModuleInfoListTmp.Count() > 0)
                                                {
                                                    // The array keeps scan order, ascending by module
                                                    // number, which matches the ascending sort of
                                                    // ModulesListView, so row i maps to
                                                    // m_ModuleInfoList[i].
                                                    m_ModuleInfoList = m_ModuleInfoListTmp.ToArray();
                                                    m_CurrentModule = m_ModuleInfoList[0].ModuleNumber;
                                                    m_CurrentDevice_DP = m_ModuleInfoList[0].DecimalPoint;
                                                    ModulesGroupBox.Enabled = true;
                                                    WeigthSettingsGroupBox.Enabled = true;
                                                    SetTareButton.Enabled = true;
                                                    SetZeroButton.Enabled = true;
                                                    ResetTareButton.Enabled = true;
                                                    ResetZeroButton.Enabled = true;
                                                    // Selecting row 0 raises
                                                    // ModulesListView_SelectedIndexChanged, which also
                                                    // sets m_Initializing so the radio buttons follow
                                                    // that module at the next refresh.
                                                    ModulesListView.Items[m_CurrentIndex].Selected = true;
                                                }
                                            }
                                        }
                                        else  // (do get ID)
                                        {
                                            m_CurrentSendBit = (statusReadBack.CmdStatus >= 128);
                                            // m_CurrentIndexCounter still holds the number of the
                                            // module whose ID was just read.
                                            StartReadCommandValue(0x2300, 0x0b, (byte)m_CurrentIndexCounter);                   // Read Decimal Point 
                                        }
                                    }
                                }

                                if (m_CommandSelectorCANimp != null)
                                {
                                    m_CommandSelectorCANimp.m_Data1Weight   = CyclicData1TextBox.Text;
                                    m_CommandSelectorCANimp.m_LoadStable    = SignalStableTextBox.BackColor;
                                }
                                    
                                if (m_WaitingForResult)
                                {
                                    if (m_CurrentSendBit != (statusReadBack.CmdStatus >= 128))
                                    {
                                        m_CurrentSendBit = (statusReadBack.CmdStatus >= 128);
                                        m_WaitingForResult = false;
                                        m_EGM_Data_Out.SendCmd = 0;
                                        if (m_DoMakeModulesList)
                                        {
                                            if (m_DoGetID)
                                            {
                                                Byte[] tmpIdBytes           = BitConverter.GetBytes(statusReadBack.CmdRdData);
                                                m_DoGetID                   = false;
                                                m_ModuleInfo.ModuleNumber   = (byte)m_CurrentIndexCounter;
                                                m_ModuleInfo.DeviceId       = tmpIdBytes[0].ToString("X2") + tmpIdBytes[1].ToString("X2");  
                                            }
                                            else
                                            {
                                                // A module whose ID reads "0000" is dropped after
                                                // its decimal-point read; either way the next pass
                                                // searches on for the next active module.
                                                if (m_ModuleInfo.DeviceId != "0000")
                                                {
                                                    m_ModuleInfo.DecimalPoint = statusReadBack.CmdRdData.ToString();
                                                    m_ModuleInfoListTmp.Add(m_ModuleInfo);
                                                    // Rows are added as replies arrive, and Update
                                                    // repaints the list at once during the scan.
                                                    AddItemToModulesListView(m_ModuleInfo);
                                                    ModulesListView.Update();
                                                }
                                                m_DoGetID = true;
                                            }
                                        }
                                        else
                                        {
                                            if (m_CommandSelectorCANimp != null)                                
                                            {
                                                if (m_EGM_Data_Out.RW == 0)
                                                {
                                                    m_CommandSelectorCANimp.EndWriteCommandValue(statusReadBack.CmdStatus);
                                                }
                                                else
                                                {
                                                    m_CommandSelectorCANimp.EndReadCommandValue(statusReadBack.CmdRdData, BitConverter.ToSingle(BitConverter.GetBytes(statusReadBack.CmdRdData), 0), statusReadBack.CmdStatus);
                                                }
                                            }
                                            else
                                            {
                                                m_WaitingForResult = false;
                                            }
                                        }
                                    }
                                }
                            }
                            m_SendCounter++;

                            if (m_DoContinue)
                            {
                                m_SelectedDeviceM.WriteEGM_Out_Data(m_EGM_Data_Out);
                            }
                            break;
                    }
                }

            }
            catch
            {
                // Any exception in a tick, such as a failed read or write, ends polling until the
                // user connects again, since the timer is not restarted below.
                m_DoContinue = false;
                MessageBox.Show("Error when reading data from device!");
            }

            if (m_DoContinue) ReadInputDataTimer.Start();
        }

        /// <summary>
        /// One-shot, 200 ms after Set Tare or Set Zero: clears the short command so the device sees
        /// it only that long. For the EGM it clears the slot of m_CurrentModule as it is at the
        /// time of the tick.
        /// </summary>
        private void ResetShortCmd_Tick(object sender, EventArgs e)
        {
            ResetShortCmd.Stop();
            switch (m_DeviceName) 
            {
                case "DAD 143.1":
                case "DAD 143.2":
                    m_DAD_Data_Out.ShortCmd = 0;
                    break;

                case "EGM 187.1":
                    m_EGM_Data_Out.ModuleCmd[m_CurrentModule - 1] = 0;
                    break;
            }
        }

        /// <summary>
        /// Stops polling and closes the port; with no earlier connection m_SelectedDeviceM is null
        /// and the resulting exception is ignored.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // End all timing functions ....
            try 
            { 
                m_DoContinue = false;
                ReadInputDataTimer.Stop();
                m_SelectedDeviceM.ClosePort();
            } 
            catch { }
        }

        /// <summary>
        /// Row text is the module number padded to two digits (3 gives "03"), so the ascending text
        /// sort keeps numeric order up to 20; the ModuleInfo rides along in Tag.
        /// </summary>
        public void AddItemToModulesListView(ModuleInfo moduleInfo)
        {
            ListViewItem item = new ListViewItem(moduleInfo.ModuleNumber.ToString("D2"));
            item.SubItems.Add(moduleInfo.DeviceId);
            item.Tag = moduleInfo;
            item.EnsureVisible();
            ModulesListView.Items.Add(item);
        }

        /// <summary>
        /// Rebuilds the rows from m_ModuleInfoList and reselects m_CurrentIndex; needs a non-empty
        /// list, or the selection line throws.
        /// </summary>
        private void LoadModulesListView()
        {
            ModulesListView.Items.Clear();
            foreach (ModuleInfo info in m_ModuleInfoList)
            {
                AddItemToModulesListView(info); 
            }
            ModulesListView.Update();
            ModulesListView.Items[m_CurrentIndex].Selected = true;
        }

        /// <summary>
        /// Places a read request in the output image; the tick sends it and later collects the
        /// reply. Returns false only if setting the fields throws. Nothing here checks for a
        /// pending command, so a call before the reply replaces the pending request.
        /// </summary>
        public bool StartReadCommandValue(UInt16 index, byte subIndex, byte moduleAddr)
        {
            try
            {
                if (m_DeviceName == "EGM 187.1")
                {
                    m_EGM_Data_Out.ModuleNumber = moduleAddr;
                    m_EGM_Data_Out.Index = index;
                    m_EGM_Data_Out.Subindex = subIndex;
                    m_EGM_Data_Out.RW = 1;
                    m_EGM_Data_Out.Timeout = 500;

                    m_EGM_Data_Out.SendCmd = 1;

                    // Toggle bit from the last status read; a later read showing a different value
                    // means the reply has arrived.
                    m_CurrentSendBit = (m_CmdStatus >= 128);
                    m_WaitingForResult = true;
                }
                else
                {
                    // The DAD request has no module number, so moduleAddr is ignored here.
                    m_DAD_Data_Out.Index = index;
                    m_DAD_Data_Out.Subindex = subIndex;
                    m_DAD_Data_Out.RW = 1;
                    m_DAD_Data_Out.SendCmd = 1;

                    m_CurrentSendBit = (m_CmdStatus >= 128);
                    m_WaitingForResult = true;
                }

            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Like the read, plus data: wrtValue must parse as an int, e.g. "-250"; otherwise
        /// FormatException is caught and false returned with SendCmd unset, although on the EGM
        /// path ModuleNumber has already been replaced.
        /// </summary>
        public bool StartWriteCommandValue(UInt16 index, byte subIndex, byte moduleAddr, String wrtValue)
        {
            try
            {
                if (m_DeviceName == "EGM 187.1")
                {
                
                    // Special timeout for Tare and Zero
                    UInt16 timeout = 1000;
                    // Tare and zero on index 0x2300 (subindex 4 and 10) get ten times the normal
                    // write timeout.
                    if (index == 0x2300) // Scale specific
                    {
                        if ((subIndex == 4) || (subIndex == 10)) // Tare, Zero
                        {
                            timeout = 10000;
                        }
                    }

                    m_EGM_Data_Out.ModuleNumber = moduleAddr;
                    m_EGM_Data_Out.CmdWrData = int.Parse(wrtValue);
                    m_EGM_Data_Out.Index = index;
                    m_EGM_Data_Out.Subindex = subIndex;
                    m_EGM_Data_Out.RW = 0;

                    m_EGM_Data_Out.SendCmd = 1;
                    m_EGM_Data_Out.Timeout = timeout;

                    m_CurrentSendBit = (m_CmdStatus >= 128);
                    m_WaitingForResult = true;
                }
                else
                {
                    m_DAD_Data_Out.CmdWrData = int.Parse(wrtValue);
                    m_DAD_Data_Out.Index = index;
                    m_DAD_Data_Out.Subindex = subIndex;
                    m_DAD_Data_Out.RW = 0;

                    m_DAD_Data_Out.SendCmd = 1;

                    m_CurrentSendBit = (m_CmdStatus >= 128);
                    m_WaitingForResult = true;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Keeps module number, decimal digits and index in step with the selected row, and sets
        /// m_Initializing so the next refresh reloads the radio buttons from that module.
        /// Deselection also raises the event, with no selected item, and is ignored.
        /// </summary>
        private void ModulesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ModulesListView.SelectedItems.Count != 0)
            {
                try
                {
                    m_CurrentModule     = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].ModuleNumber;
                    m_CurrentDevice_DP  = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].DecimalPoint;
                    m_CurrentIndex      = ModulesListView.SelectedItems[0].Index;
                    m_Initializing      = true;
                }
                catch
                {
                    MessageBox.Show("Error reading modules info");
                }
            }
        }

        /// <summary>
        /// Row index goes straight into Select2 and shows as a letter; rows 0 to 4 are G, N, T, A,
        /// D in list order.
        /// </summary>
        private void Data2TypeListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Data2TypeListView.SelectedItems.Count != 0)
            {
                try
                {
                    m_DAD_Data_Out.Select2 = (byte)Data2TypeListView.SelectedItems[0].Index;
                    switch (Data2TypeListView.SelectedItems[0].Index)
                    {
                        case 0:
                            CyclicDataType2TextBox.Text = "G";
                            break;

                        case 1: 
                            CyclicDataType2TextBox.Text = "N"; 
                            break;
                                    
                        case 2: 
                            CyclicDataType2TextBox.Text = "T";
                            break;

                        case 3: 
                            CyclicDataType2TextBox.Text = "A";
                            break;

                        case 4: 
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


        /// <summary>
        /// Opens the settings dialog modally with this form passed in; the polling timer keeps
        /// ticking while it is open, since ShowDialog runs its own message loop.
        /// </summary>
        private void ServiceCommandsButton_Click(object sender, EventArgs e)
        {
            EGM_Settings servcForm = null;

            try
            {
                servcForm = new EGM_Settings(this);
                servcForm.ShowDialog();
                servcForm.Dispose();
            }
            catch
            {
                MessageBox.Show("Error when selecting 'Service Commands' button");
                if (servcForm != null) servcForm.Dispose();
            }
        }
        

        /// <summary>
        /// Opens the command selector modally; while it is shown, m_CommandSelectorCANimp is
        /// non-null and the tick, still running under the dialog's message loop, routes command
        /// replies to it. The EGM gets the module list and may return a changed one; the DAD gets
        /// its ID.
        /// </summary>
        private void CommandsImplicitButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Execute selector form 
                if (m_DeviceName == "EGM 187.1")
                {
                    m_CommandSelectorCANimp = new CommandSelectorCANimp(this, m_ModuleInfoList, m_CommandInfoHandler);
                    m_CommandSelectorCANimp.ShowDialog();
                    // The current row is reselected and its decimal point reapplied so the display
                    // format follows any change made in the dialog.
                    m_ModuleInfoList = m_CommandSelectorCANimp.GetModuleInfoList();
                    ModulesListView.Items[m_CurrentIndex].Selected = true;
                    m_CurrentDevice_DP = m_ModuleInfoList[ModulesListView.SelectedItems[0].Index].DecimalPoint;
                }
                else
                {
                    m_CommandSelectorCANimp = new CommandSelectorCANimp(this, m_CurrentDAD143_ID, m_CommandInfoHandler);
                    m_CommandSelectorCANimp.ShowDialog();
                    // Forces ID and decimal point to be read again on the next passes.
                    m_DoGetIDandDP = true;
                }

                
                m_CommandSelectorCANimp.Dispose();
            }
            catch
            {
                MessageBox.Show("Error when selecting 'Commands View' button");
                if (m_CommandSelectorCANimp != null) m_CommandSelectorCANimp.Dispose();
            }
            // Back to null so later replies are handled by the tick alone.
            m_CommandSelectorCANimp = null;
        }


        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes 8 into the DAD short command or the current EGM module's slot; ResetShortCmd
        /// clears it 200 ms later. On the EGM path m_CurrentModule must be at least 1.
        /// </summary>
        private void SetTareButton_Click(object sender, EventArgs e)
        {
            switch (m_DeviceName)
            {
                case "DAD 143.1":
                case "DAD 143.2":
                    m_DAD_Data_Out.ShortCmd = 8;
                    break;

                case "EGM 187.1":
                    m_EGM_Data_Out.ModuleCmd[m_CurrentModule - 1] = 8;
                    break;
            }
            ResetShortCmd.Start();
        }
        
        /// <summary>
        /// Writes 4; unlike the set buttons it does not start ResetShortCmd, so the value stays in
        /// the output image, sent each tick, until another command replaces it.
        /// </summary>
        private void ResetTareButton_Click(object sender, EventArgs e)
        {
            switch (m_DeviceName)
            {
                case "DAD 143.1":
                case "DAD 143.2":
                    m_DAD_Data_Out.ShortCmd = 4;
                    break;

                case "EGM 187.1":
                    m_EGM_Data_Out.ModuleCmd[m_CurrentModule - 1] = 4;
                    break;
            }
        }

        /// <summary>
        /// Writes 2 and, like Set Tare, is cleared by ResetShortCmd.
        /// </summary>
        private void SetZeroButton_Click(object sender, EventArgs e)
        {
            switch (m_DeviceName)
            {
                case "DAD 143.1":
                case "DAD 143.2":
                    m_DAD_Data_Out.ShortCmd = 2;
                    break;

                case "EGM 187.1":
                    m_EGM_Data_Out.ModuleCmd[m_CurrentModule - 1] = 2;
                    break;
            }
            ResetShortCmd.Start();
        }

        /// <summary>
        /// Writes 1 and, like Reset Tare, is left in place.
        /// </summary>
        private void ResetZeroButton_Click(object sender, EventArgs e)
        {
            switch (m_DeviceName)
            {
                case "DAD 143.1":
                case "DAD 143.2":
                    m_DAD_Data_Out.ShortCmd = 1;
                    break;

                case "EGM 187.1":
                    m_EGM_Data_Out.ModuleCmd[m_CurrentModule - 1] = 1;
                    break;
            }
        }

        /// <summary>
        /// Fires on both check and uncheck, so only the checked state acts. DAD selects 0 for Data
        /// 1; EGM writes 128 into the module's slot, the same byte used by tare and zero, so it
        /// replaces any command still held there.
        /// </summary>
        private void GrossRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (GrossRadioButton.Checked)
            {
                switch (m_DeviceName)
                {
                    case "DAD 143.1":
                    case "DAD 143.2":
                        m_DAD_Data_Out.Select1 = 0;
                        break;

                    case "EGM 187.1":
                        m_EGM_Data_Out.ModuleCmd[m_CurrentModule - 1] = 128;
                        break;
                }
            }
        }

        /// <summary>
        /// Net counterpart: DAD Select1 1, EGM 64 in the same shared slot.
        /// </summary>
        private void NettoRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (NettoRadioButton.Checked)
            {
                switch (m_DeviceName)
                {
                    case "DAD 143.1":
                    case "DAD 143.2":
                        m_DAD_Data_Out.Select1 = 1;
                        break;

                    case "EGM 187.1":
                        m_EGM_Data_Out.ModuleCmd[m_CurrentModule - 1] = 64;
                        break;
                }
            }
        }
    }
}
