/*
 * Connects to a device over a serial service port, identifies it by the ID its port test returns,
 * reads a set of two- and three-letter service commands into a parameter list, and writes edited
 * values back. The Load handler fills the port and baud-rate lists and builds the shared value
 * combo box. The connect button then opens a ComPortInterface, tests the port, enables the command
 * buttons for a known ID and fills the list. Selecting a row picks an editor from the row's tag
 * type; Save turns the editor's content into command text, SaveValue picks the command and
 * SaveCommandValue writes it and re-reads the whole list. m_ServicePortInfo holds the port
 * settings shared by the combo handlers, connect and baud search; m_ServicePortInterface is null
 * until one of those creates it; the device-kind flags set while reading the list decide the save
 * paths.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.IO.Ports;
using System.Net.Sockets;

namespace EtherCAT_Viewer
{
    public partial class EGM_Settings : Form
    {
        #region Constructors and Initialization

        /// <summary>
        /// The parent form is stored before InitializeComponent; the title suffix is added after it
        /// because InitializeComponent sets Text and would overwrite it.
        /// </summary>
        public EGM_Settings(MainForm parent)
        {
            m_Parent = parent;

            InitializeComponent();

            // Adding header text.
            this.Text = this.Text + " for Device Setup";
        }
        #endregion

        #region Public Properties

        #endregion

        #region Private Fields

        #endregion

        #region Private Methods

        #region USER CODE

        /// <summary>
        /// Column widths are sized to the header text, since the list is still empty here.
        /// </summary>
        private void EGM_Settings_Load(object sender, EventArgs e)
        {
            GeneralParametersListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            // Device SERVICE PORT
            InitServicePort();
            // InitServicePort must run first: filling the port and baud combo boxes fires their
            // SelectedIndexChanged handlers, which write into m_ServicePortInfo and index
            // m_ServiceCOMBaudrates, so both must already exist. InitBaudRateComboBox then builds
            // the value tables and the shared combo box that the row-selection and disconnect code
            // rely on.
            InitBaudRateComboBox();
        }

        /// <summary>
        /// Resets the service port settings to defaults and drops any previous interface reference.
        /// The fields on m_ServicePortInfo other than the COM port and baud rate are set but not
        /// read again in this form.
        /// </summary>
        public void InitServicePort()
        {
            m_ServicePortInfo = new PortInfo();
            m_ServicePortInfo.hardwareType = HardwareType.ComPort;
            m_ServicePortInfo.comPort = "";
            // 115200 is the entry at index 4 of the list below, which InitServicePortLists selects
            // as the default, so the stored rate and the combo box agree.
            m_ServicePortInfo.comBaudRate = 115200;
            m_ServicePortInfo.ipPortStr = "23";
            m_ServicePortInfo.ipAddressStr = "192.168.0.100";
            m_ServiceCOMBaudrates = new object[] { 9600, 19200, 38400, 57600, 115200, 230400, 460800};
            m_ServicePortInterface = null;

            // Fills the combo boxes; their change handlers overwrite comPort and comBaudRate with
            // the selected entries.
            InitServicePortLists();
        }
        /// <summary>
        /// Initializes the Port and Baud Rate Control lists.
        /// </summary>
        private void InitServicePortLists()
        {
            try
            {
                m_ServicePortsStr = new string[0];

                // Initializes the serial port COM list.
                string[] comPortsStr;

                // Get queries for all available ports on the system.
                try
                {
                    // Any failure while querying the system ports is treated as having no ports.
                    comPortsStr = SerialPort.GetPortNames();
                }
                catch
                {
                    comPortsStr = new string[0];
                }

                if (comPortsStr.Length > 0)
                {
                    try
                    {
                        // Sorts by the number after "COM", so "COM10", "COM3" becomes "COM3",
                        // "COM10" rather than text order. A name that does not turn into a number
                        // once "COM" is removed makes Convert throw, and the unsorted list is
                        // kept.
                        m_ServicePortsStr = comPortsStr.OrderBy(port => Convert.ToInt32(port.Replace("COM",string.Empty))).ToArray();
                    }
                    catch
                    {
                        m_ServicePortsStr = comPortsStr;
                    }

                    // Inside this branch the port list is never empty, so the combo box is always
                    // enabled here.
                    PortBusComboBox.Enabled = m_ServicePortsStr.Count() > 0;

                    if (PortBusComboBox.Enabled)
                    {
                        PortBusComboBox.Items.AddRange(m_ServicePortsStr);
                        // Setting the index fires PortBusComboBox_SelectedIndexChanged, which
                        // copies the first port name into m_ServicePortInfo.
                        PortBusComboBox.SelectedIndex = 0;

                        BaudRateComboBox.Items.AddRange(m_ServiceCOMBaudrates);
                        // Index 4 is 115200 in m_ServiceCOMBaudrates; this also fires
                        // BaudRateComboBox_SelectedIndexChanged.
                        BaudRateComboBox.SelectedIndex = 4; // default baud

                        ConnectDeviceButton.Enabled = true;
                        AutoBaudrateButton.Enabled = true;
                    }
                }

                // Covers both the no-ports case and a failed query: without a port there is
                // nothing to connect or search.
                if (PortBusComboBox.Items.Count == 0)
                {
                    ConnectDeviceButton.Enabled = false;
                    AutoBaudrateButton.Enabled = false;
                }
            }
            catch
            {
                MessageBox.Show("Error in InitPortLists");
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the m_portComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PortBusComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // m_ServicePortsStr holds the ports in the same order as the combo box items, so the
            // selected index picks the matching name.
            m_ServicePortInfo.comPort = m_ServicePortsStr[PortBusComboBox.SelectedIndex];
            m_ServicePortInfo.servicePortStr = m_ServicePortInfo.comPort;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the m_baudRateComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BaudRateComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo box items were added from m_ServiceCOMBaudrates in order, so the index
            // maps straight back; the boxed value is unboxed to int.
            m_ServicePortInfo.comBaudRate = (int)m_ServiceCOMBaudrates[BaudRateComboBox.SelectedIndex];
            m_ServicePortInfo.baudRateStr = m_ServicePortInfo.comBaudRate.ToString();
        }

        /// <summary>
        /// Sends a read command and returns true only when the interface reports Ok and the reply
        /// is not "ERR". Any exception, including a null interface before connecting, yields false.
        /// On false, returnValue may still hold whatever reply was read.
        /// </summary>
        public bool ReadServiceCommandValue(string command, out string returnValue)
        {
            returnValue = "";
            try
            {
                if (m_ServicePortInterface.ReadCommand(command, out returnValue) == DeviceResult.Ok)
                {
                    // "ERR" is the reply string treated as a device-side refusal.
                    if (returnValue != "ERR")
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Like ReadServiceCommandValue, but parses only the first three characters of the reply as
        /// an integer: "123xyz" gives 123. A reply shorter than three characters makes Substring
        /// throw, which the catch turns into false.
        /// </summary>
        public bool ReadServiceCommandValueInt(string command, out int returnValue)
        {
            returnValue = 0;
            try
            {
                string rString;

                int rValue;

                if (m_ServicePortInterface.ReadCommand(command, out rString) == DeviceResult.Ok)
                {
                    if (rString != "ERR")
                    {
                        // The reply must be at least three characters long and start with three
                        // digits (or a sign and digits) to count as a number.
                        if (int.TryParse(rString.Substring(0, 3), out rValue))
                        {
                            returnValue = rValue;
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Reads "BR" and parses the whole reply, unlike ReadServiceCommandValueInt, so a rate such
        /// as "115200" comes back in full.
        /// </summary>
        public bool ReadBaudRateCommandValueInt(out int returnValue)
        {
            returnValue = 0;
            try
            {
                string rString;

                int rValue;

                if (m_ServicePortInterface.ReadCommand("BR", out rString) == DeviceResult.Ok)
                {
                    if (rString != "ERR")
                    {
                        // Non-numeric replies return false, leaving returnValue at 0.
                        if (int.TryParse(rString, out rValue))
                        {
                            returnValue = rValue;
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Writes a command with a value; true only if the interface reports Ok, and any exception
        /// gives false.
        /// </summary>
        public bool WriteServiceCommandValue(string command, string value)
        {
            try
            {
                if (m_ServicePortInterface.WriteCommand(command, value) == DeviceResult.Ok)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Writes a command without a value, for action commands such as reset or firmware load;
        /// exceptions give false.
        /// </summary>
        public bool WriteServiceCommand(string command)
        {
            try
            {
                if (m_ServicePortInterface.WriteCommand(command) == DeviceResult.Ok)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        // lossless - removes all possible leading zeros
        public string TextAdjustIpAddressText(string textToAdjust)
        {
            string tempText = textToAdjust;
            try
            {
                // skip minimal ip ("0.0.0.0" = 7 chars)
                if (tempText.Count() > 6)
                {
                    // The limit is re-evaluated each pass as characters are removed; stopping two
                    // short of the end keeps the i + 2 look-ahead inside the string.
                    for (int i = 0; i < tempText.Count() - 2; i++)
                    {
                        // check for "0.", but ignore single "0"
                        if (i == 0)
                        {
                            // Only the first group is handled at i == 0; a zero followed by a dot
                            // is a lone "0" and stays.
                            while ((tempText[i] == '0') && (tempText[i + 1] != '.') && (tempText.Count() > 6))
                            {
                                tempText = tempText.Remove(i, 1);
                            }
                        }

                        // check for ".0."
                        else if (tempText[i] == '.')
                        {
                            // For each dot, strips zeros directly after it unless the zero is
                            // followed by another dot, e.g. ".000." shrinks to ".0.".
                            while ((tempText[i + 1] == '0') && (tempText[i + 2] != '.') && (tempText.Count() > 6))
                            {
                                tempText = tempText.Remove(i + 1, 1);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return tempText;
        }

        /// <summary>
        /// Handles the Click event of the ConnectDeviceButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConnectDeviceButton_Click(object sender, System.EventArgs e)
        {
            // The button text doubles as the connection state: "Connect Service Port" means
            // disconnected, anything else means connected and triggers the disconnect branch.
            try
            {
                if (ConnectDeviceButton.Text == "Connect Service Port")
                {
                    // A new interface is built from the current port and baud settings on every
                    // connect attempt.
                    m_ServicePortInterface = new ComPortInterface(m_ServicePortInfo);

                    // open interface
                    DeviceResult status = m_ServicePortInterface.OpenPort();

                    if (status == DeviceResult.Ok)
                    {
                        // check for device ID
                        status = m_ServicePortInterface.TestPort(out m_DeviceID);

                        // 2nd try due to timing problems 
                        if ((status == DeviceResult.Ok) && (m_DeviceID == "ERR"))
                        {
                            // The test is repeated once if it returns Ok but the reply was "ERR".
                            status = m_ServicePortInterface.TestPort(out m_DeviceID);
                        }

                        if (status == DeviceResult.Ok)
                        {
                            DeviceNameLabel.Text = "Device Name:";

                            // The found ID is shown even when it turns out to be unsupported
                            // below.
                            DeviceIdText.Text = m_DeviceID;

                            // iportal modbus mini 
                            if (m_DeviceID == "1870")
                            {
                                ConnectDeviceButton.Text = "Disconnect Service Port";
                                ServicePortConnectedTextBox.BackColor = Color.Lime;
                                DeviceNameText.Text = "EGM 187";

                                AutoBaudrateButton.Enabled = false;

                                // describe buttons
                                FactoryDefaultButton.Enabled = true;
                                LoadFirmwareButton.Enabled = true;
                                SoftwareResetButton.Enabled = true;

                                // read all general parameters
                                InitGeneralListView();
                            }

                            // Anybus Communicator ECAT/MBTCP/EIP 
                            else if (m_DeviceID == "1430" || m_DeviceID == "1434"  || m_DeviceID == "1436")
                            {
                                // For these IDs factory default stays disabled; firmware load and
                                // reset are enabled.
                                ConnectDeviceButton.Text = "Disconnect Service Port";
                                ServicePortConnectedTextBox.BackColor = Color.Lime;
                                DeviceNameText.Text = "DAD 143";

                                AutoBaudrateButton.Enabled = false;

                                //describe buttons
                                FactoryDefaultButton.Enabled = false;
                                LoadFirmwareButton.Enabled = true;
                                SoftwareResetButton.Enabled = true;

                                // read all general parameters
                                InitGeneralListView();
                            }

                            // other testport ID
                            else
                            {
                                // An unknown ID closes the port and leaves the button text as
                                // "Connect", so the next click tries again.
                                MessageBox.Show("Incompatible Device!");
                                m_ServicePortInterface.ClosePort();
                            }
                        }

                        // no device ID (close port)
                        else
                        {
                            MessageBox.Show("No Device found!\r\nPlease retry.");
                            m_ServicePortInterface.ClosePort();
                        }
                    }

                    // error in openport
                    else 
                    {
                        // Only these two open errors are reported; other statuses pass silently.
                        switch (status)
                        {
                            case DeviceResult.PortOpenError:
                                MessageBox.Show("Error: Open COM port.\r\nPlease retry.");
                                break;

                            case DeviceResult.PortAlreadyOpened:
                                MessageBox.Show("Error: Port already open");
                                break;
                        }
                    }                    
                }

                // "Disconnect..." (no "Discovery..." yet). 
                else
                {
                    // connect button
                    ConnectDeviceButton.Text = "Connect Service Port";
                    // Disconnect puts every control back to its unconnected state, hides the combo
                    // editor and shows the empty text editor.
                    ServicePortConnectedTextBox.BackColor = Color.Red;
                    DeviceIdText.Text = "";
                    DeviceNameText.Text = "";

                    // enable the AutoBaudrateButton
                    AutoBaudrateButton.Enabled = true;

                    // disable all docked buttons
                    FactoryDefaultButton.Enabled = false;
                    LoadFirmwareButton.Enabled = false;
                    SoftwareResetButton.Enabled = false;

                    //prevent editing those fields
                    ParameterValueLabel.Enabled = false;

                    FieldValueTextBox.Text = "";
                    FieldValueTextBox.Enabled = false;
                    FieldValueTextBox.Visible = true;

                    // MultiUseComboBox exists only after the Load handler has run
                    // InitBaudRateComboBox.
                    MultiUseComboBox.Enabled = false;
                    MultiUseComboBox.Visible = false;
                                        
                    ParameterValueSaveButton.Enabled = false;

                    // general list view
                    GeneralParametersListView.Items.Clear();

                    // close interface
                    m_ServicePortInterface.ClosePort();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tries each rate in m_ServiceCOMBaudrates from 9600 upward. For each one it opens the
        /// port, tests for a device ID (twice if the first reply is "ERR") and reads "BR". The
        /// first rate at which "BR" parses ends the search. If no rate answers, the rate chosen
        /// before the search is restored.
        /// </summary>
        private void AutoBaudrateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // adjust displays
                int aCurrentBaudrate = m_ServicePortInfo.comBaudRate;
                // The pre-search rate is saved so it can be restored after a failed search.
                string aCurrentBaudrateStr = m_ServicePortInfo.comBaudRate.ToString();

                // Only m_ServicePortInfo is changed per try; the baud combo box keeps showing the
                // old selection unless a rate is found.
                for (int i = 0; i < m_ServiceCOMBaudrates.Count(); i++)
                {
                    // The rate is set before the interface is built, so each new ComPortInterface
                    // opens at the rate being tried.
                    m_ServicePortInfo.comBaudRate = (int)m_ServiceCOMBaudrates[i];
                    m_ServicePortInfo.baudRateStr = m_ServicePortInfo.comBaudRate.ToString();

                    DeviceNameLabel.Text = "Trying Baud Rate:";
                    DeviceNameText.Text = m_ServicePortInfo.baudRateStr;
                    DeviceIdText.Text = "";

                    // instantiate communication interface
                    m_ServicePortInterface = new ComPortInterface(m_ServicePortInfo);

                    // If opening fails, the loop moves on to the next rate without calling
                    // ClosePort.
                    DeviceResult status = m_ServicePortInterface.OpenPort();

                    // open interface according to com settings
                    if (status == DeviceResult.Ok)
                    {
                        string deviceId;

                        // 1.) check for device ID
                        status = m_ServicePortInterface.TestPort(out deviceId);

                        // 2nd try due to timing problems 
                        if ((status == DeviceResult.Ok) && (deviceId == "ERR"))
                        {
                            status = m_ServicePortInterface.TestPort(out deviceId);
                        }

                        // 2.) if device ID is ok: check for device baud rate
                        if (status == DeviceResult.Ok) 
                        {
                            DeviceIdText.Text = deviceId;

                            int cBaudrate;

                            // The device's own reported rate, not the rate that answered, decides
                            // what is selected.
                            if (ReadBaudRateCommandValueInt(out cBaudrate))
                            {
                                // adjust displays and combobox
                                for (int ii = 0; ii < m_COMBaudrates.Count(); ii++)
                                {
                                    // m_COMBaudrates and m_ServiceCOMBaudrates hold the same seven
                                    // rates, so the bound from one and the index into the other
                                    // line up.
                                    if ((int)m_ServiceCOMBaudrates[ii] == cBaudrate)
                                    {
                                        m_ServicePortInfo.comBaudRate = (int)m_ServiceCOMBaudrates[ii];
                                        m_ServicePortInfo.baudRateStr = m_ServicePortInfo.comBaudRate.ToString();

                                        // Setting the index also fires
                                        // BaudRateComboBox_SelectedIndexChanged, which writes the
                                        // same rate again.
                                        BaudRateComboBox.SelectedIndex = ii;

                                        DeviceNameLabel.Text = "Found Baud Rate:";
                                        break;
                                    }
                                    else
                                    {
                                        // While no entry has matched, the pre-search rate is put
                                        // back. So if the reported rate is not in the list, the
                                        // search still ends with the old rate.
                                        m_ServicePortInfo.comBaudRate = aCurrentBaudrate;
                                        m_ServicePortInfo.baudRateStr = aCurrentBaudrateStr;
                                    }
                                }

                                // The search only finds the rate; the port is closed and the user
                                // still has to press connect.
                                m_ServicePortInterface.ClosePort();

                                return;
                            }
                        }
                        // The device answered the test but not "BR" with a number, so the next
                        // rate is tried.
                        m_ServicePortInterface.ClosePort();
                    }
                }
                // No rate answered: the rate chosen before the search stays in use.
                m_ServicePortInfo.comBaudRate = aCurrentBaudrate;
                m_ServicePortInfo.baudRateStr = aCurrentBaudrateStr;
            }
            
            catch
            {
            }
        }

        /// <summary>
        /// Initializes the General ListView.
        /// </summary>
        private void InitGeneralListView()
        {
            // Rebuilds the parameter list by reading each command in turn; a command that fails is
            // left out. An exception, such as a firmware index outside m_FirmwareTypeStr, stops
            // the listing at that point, and rows added so far stay.
            try
            {
                GeneralParametersListView.Items.Clear();

                // Parameter 1 (differs slightly): Address Method, Identification Value
                string rValue;

                // rValue -> string: VersionName, MAC
                // rInt -> int: AdressMethod, baudrates...

                int rInt;

                // iportal 1870 and Anybus DAD 1430/1434/1436
                // detect 1430-style now: check length of "AP" -> prefer ECAT;
                if (ReadServiceCommandValue("AP", out rValue))
                {
                    // A reply of five characters or fewer is treated as the m_DeviceIsECAT kind,
                    // and the value is shown as an editable 32-bit number (tag type 3).
                    if (rValue.Count() <= 5)
                    {
                        m_DeviceIsECAT = true;

                        // set string to standard float; remove trailing zeros
                        rValue = float.Parse(rValue).ToString();
                        // The tag travels with the row: the selection handler reads it to pick the
                        // editor, and SaveValue reads it to pick the command.
                        AddItemToParametersListView("Identification Value", rValue, new NS_ElementInfo("AP", 3));
                    }

                    // default iportal or DIP EIP or DIP MBTCP
                    else if (ReadServiceCommandValueInt("AP", out rInt))
                    {
                        // "AP" is read again and its first three characters used as an index: 0, 1
                        // and 2 map to "STATIC", "BOOTP" and "DHCP". m_DeviceIsECAT is only
                        // written when "AP" answers, so a failed read keeps the previous value.
                        m_DeviceIsECAT = false;
                        AddItemToParametersListView("Address Method", m_AddressMethodStr[rInt], new NS_ElementInfo("AP", 10));
                    }
                }

                // iportal modbus mini special: all 3 baudrates
                if (m_DeviceID == "1870")
                {
                    // Only ID "1870" reads a CAN baud rate and has the "FT" fallback; every other
                    // ID reads "BR" and "PS" only.
                    if (ReadServiceCommandValue("BR", out rValue))
                    {
                        AddItemToParametersListView("COM Baud Rate", rValue, new NS_ElementInfo("BR", 7));
                    }

                    if (ReadServiceCommandValue("CB", out rValue))
                    {
                        if (rValue != "ERR")
                        {
                            // convert kbps to bps to match the baud rate list
                            rValue = rValue + "000";
                            // Example: a reply of "125" becomes "125000", an entry of
                            // m_PCANBaudratesStr, so the CAN editor can preselect it.
                            AddItemToParametersListView("CAN Baud Rate", rValue, new NS_ElementInfo("CB", 9));
                        }
                    }

                    // "PS" values 1 to 4 map to m_FirmwareTypeStr entries 0 to 3; 1 sets the
                    // PROFINET flag and 4 the Modbus flag, which later decide the network row
                    // types and the extra "WP" writes.
                    if (ReadServiceCommandValueInt("PS", out rInt))
                    {
                        // special #3: Modbus Mini
                        m_DeviceIsProfinet = (rInt == 1);
                        m_DeviceIsModbus = (rInt == 4);
                        AddItemToParametersListView("Protocol Firmware", m_FirmwareTypeStr[rInt - 1], new NS_ElementInfo("PS", 11));
                    }
                    else if (ReadServiceCommandValueInt("FT", out rInt))
                    {
                        // special #3: local FT fallback
                        AddItemToParametersListView("Protocol Firmware", m_FirmwareTypeStr[rInt - 1], new NS_ElementInfo("FT", 11));
                    }
                }

                // standard 1430/1434/1436
                else
                {
                    // Same baud and firmware rows as above, without the CAN rate and without the
                    // "FT" fallback.
                    if (ReadServiceCommandValue("BR", out rValue))
                    {
                        AddItemToParametersListView("COM Baud Rate", rValue, new NS_ElementInfo("BR", 7));
                    }

                    if (ReadServiceCommandValueInt("PS", out rInt))
                    {
                        m_DeviceIsProfinet = (rInt == 1);
                        m_DeviceIsModbus = (rInt == 4);
                        AddItemToParametersListView("Protocol Firmware", m_FirmwareTypeStr[rInt - 1], new NS_ElementInfo("PS", 11));
                    }
                }

                // With the PROFINET flag set, the address, gateway and mask rows get type 6 and
                // cannot be edited; otherwise type 5 gives an IP editor.
                if (ReadServiceCommandValue("NA", out rValue))
                {
                    // special #6: PROFINET
                    if (m_DeviceIsProfinet)
                    {
                        AddItemToParametersListView("Network Address", rValue, new NS_ElementInfo("NA", 6));
                    }

                    // default
                    else
                    {
                        AddItemToParametersListView("Network Address", rValue, new NS_ElementInfo("NA", 5));
                    }
                }

                if (ReadServiceCommandValue("NG", out rValue))
                {
                    // special #6: PROFINET
                    if (m_DeviceIsProfinet)
                    {
                        AddItemToParametersListView("Network Gateway", rValue, new NS_ElementInfo("NG", 6));
                    }

                    // default
                    else
                    {
                        AddItemToParametersListView("Network Gateway", rValue, new NS_ElementInfo("NG", 5));
                    }
                }

                if (ReadServiceCommandValue("NM", out rValue))
                {
                    // special #6: PROFINET
                    if (m_DeviceIsProfinet )
                    {                       
                        AddItemToParametersListView("Network Mask", rValue, new NS_ElementInfo("NM", 6));
                    }

                    // default
                    else
                    {
                        AddItemToParametersListView("Network Mask", rValue, new NS_ElementInfo("NM", 5));
                    }
                }

                // The four MAC rows share the tag command "MA" with type 6, so they are display
                // only; SaveValue has no "MA" case.
                if (ReadServiceCommandValue("MA1", out rValue))
                {
                    AddItemToParametersListView("MAC Address 1", rValue, new NS_ElementInfo("MA", 6));
                }

                if (ReadServiceCommandValue("MA2", out rValue))
                {
                    AddItemToParametersListView("MAC Address 2", rValue, new NS_ElementInfo("MA", 6));
                }

                if (ReadServiceCommandValue("MA3", out rValue))
                {
                    AddItemToParametersListView("MAC Address 3", rValue, new NS_ElementInfo("MA", 6));
                }

                if (ReadServiceCommandValue("MA4", out rValue))
                {
                    AddItemToParametersListView("MAC Address 4", rValue, new NS_ElementInfo("MA", 6));
                }

                if (ReadServiceCommandValue("RS", out rValue))
                {
                    AddItemToParametersListView("Serial Number", rValue, new NS_ElementInfo("RS", 6));
                }

                // The station name is read only for devices flagged as PROFINET.
                if (m_DeviceIsProfinet && ReadServiceCommandValue("DN", out rValue))
                {
                    AddItemToParametersListView("Station Name", rValue, new NS_ElementInfo("DN", 6));
                }

                if (ReadServiceCommandValue("IV", out rValue))
                {
                    AddItemToParametersListView("Version Number", rValue, new NS_ElementInfo("IV", 6));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Used by UpdateDisplay to add a new item to the parameter list.
        /// </summary>
        /// <param name="Parameter"></param>
        /// <param name="Value"></param>
        public void AddItemToParametersListView(string parameter, string value, NS_ElementInfo nS_ElementInfo)
        {
            // Column 0 holds the parameter name and sub-item 1 holds the value, which the
            // selection handler reads back as the current field text.
            ListViewItem newItem = new ListViewItem(parameter);
            newItem.SubItems.Add(value);
            newItem.Tag = nS_ElementInfo;
            newItem.EnsureVisible();
            GeneralParametersListView.Items.Add(newItem);
        }

        /// <summary>
        /// On a successful write the whole list is re-read from the device, so the display shows
        /// what the device now reports; on failure the given message is shown and the list is left
        /// as it was.
        /// </summary>
        public void SaveCommandValue (string command, string value, string errorString)
        {
            if (WriteServiceCommandValue(command, value))
            {
                // refresh list
                InitGeneralListView();
            }
            else
            {
                MessageBox.Show(errorString);
            }
        }
        
        /// <summary>
        /// Sends the converted value under the command stored in the selected row's tag. Commands
        /// without a case here, such as the display-only ones, are not written.
        /// </summary>
        public void SaveValue(string value)
        {

            switch (m_CurrentTag.SlotNumber)
            {
                case "AP":
                    // For the m_DeviceIsECAT kind, "WP" always follows the "AP" write, whatever
                    // that write returned; the "WP" result is not checked.
                    if (m_DeviceIsECAT)
                    {
                        SaveCommandValue("AP", value, "Error saving Identification Value!");
                        WriteServiceCommand("WP");
                    }
                    else
                    {
                        // For other kinds, "WP" follows only on Modbus devices; the network
                        // address, gateway and mask cases below use the same rule.
                        SaveCommandValue("AP", value, "Error saving Address Method value!");

                        // modbus tcp writes back to flash before reset... use safer "WP".
                        if (m_DeviceIsModbus)
                        {
                            WriteServiceCommand("WP");
                        }
                    }
                    break;

                case "BR":
                    SaveCommandValue("BR", value, "Error saving Baud Rate value!");
                    break;

                case "CB":
                    SaveCommandValue("CB", value, "Error saving CAN Baud Rate value!");
                    break;

                case "FT":
                    SaveCommandValue("FT", value, "Error saving Firmware Type value!");
                    break;

                case "PS":
                    SaveCommandValue("PS", value, "Error saving Firmware Type value!");
                    break;

                case "NA":
                    SaveCommandValue("NA", value, "Error saving Network Address value!");
                    if (m_DeviceIsModbus)
                    {
                        WriteServiceCommand("WP");
                    }
                    break;

                case "NG":
                    SaveCommandValue("NG", value, "Error saving Network GateWay value!");
                    if (m_DeviceIsModbus)
                    {
                        WriteServiceCommand("WP");
                    }
                    break;

                case "NM":
                    SaveCommandValue("NM", value, "Error saving Network Mask value!");
                    if (m_DeviceIsModbus)
                    {
                        WriteServiceCommand("WP");
                    }
                    break;
            }
        }

        /// <summary>
        /// Initializes the value lists and the multi-use combobox.
        /// </summary>
        private void InitBaudRateComboBox()
        {
            // Each table's order is its index mapping: address methods are stored as their index,
            // and firmware types as index plus one.
            m_AddressMethodStr = new string[] {"STATIC", "BOOTP", "DHCP" };
            // Same rates, in the same order, as m_ServiceCOMBaudrates, which the baud search
            // relies on when it indexes one by the other's count.
            m_COMBaudrates = new object[] { 9600, 19200, 38400, 57600, 115200, 230400, 460800 };
            // Stored in bits per second to match the "000"-extended CAN reply; GetCanBaudText maps
            // the same index to the text written back.
            m_PCANBaudratesStr = new string[] { "10000", "20000", "50000", "125000", "250000", "500000", "800000", "1000000" };
            m_FirmwareTypeStr = new string[] { "Profinet IO", "Ethernet/IP", "EtherCAT", "Modbus TCP" };

            // Add combobox for various settings
            MultiUseComboBox = new ComboBox();
            // The combo box sits in the edit group at the text box's position and size; the
            // selection handler shows one of the two at a time.
            EditParameterValueGroupBox.Controls.Add(MultiUseComboBox);

            MultiUseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            MultiUseComboBox.FormattingEnabled = true;
            MultiUseComboBox.Location = FieldValueTextBox.Location;
            MultiUseComboBox.Name = "BaudRateComboBox";
            MultiUseComboBox.Size = FieldValueTextBox.Size;
            MultiUseComboBox.TabIndex = 4;
            // Reuses the text box handler so any selection change, including one set in code,
            // enables Save.
            MultiUseComboBox.SelectedIndexChanged += new System.EventHandler(FieldValueTextBox_TextChanged);
            MultiUseComboBox.Visible = false;
        }

        /// <summary>
        /// Turns an index into m_PCANBaudratesStr into the kbps text the device takes, e.g. index 3
        /// ("125000") gives "125". An index of -1 or beyond 7 gives "Unknown".
        /// </summary>
        private string GetCanBaudText(int CANBaudrateIndex)
        {
            switch (CANBaudrateIndex)
            {
                case 0: return "10"; // 10k
                case 1: return "20"; // 20k
                case 2: return "50"; // 50k
                case 3: return "125"; // 125k
                case 4: return "250"; // 250k
                case 5: return "500"; // 500k
                case 6: return "800"; // 800k
                case 7: return "1000"; // 1M
                default: return "Unknown";
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the GeneralParametersListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void GeneralParametersListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets up the editor for the newly selected row, warning first if an edited value was
            // not saved. Exceptions, e.g. a baud value that is not a number, are swallowed and
            // leave the editor half set up.
            try
            {
                // Save is enabled only after an edit, so an enabled button means the previous
                // row's change would be lost.
                if (ParameterValueSaveButton.Enabled == true)
                {
                    MessageBox.Show("Warning! Previous changed value was not saved");
                    ParameterValueSaveButton.Enabled = false;

                }
                if (GeneralParametersListView.SelectedItems.Count != 0)
                {
                    string currentField;
                    // Reads the value column of the selected row, via its index in the item list.
                    currentField = GeneralParametersListView.Items[GeneralParametersListView.SelectedItems[0].Index].SubItems[1].Text;
                    m_CurrentTag = (NS_ElementInfo)GeneralParametersListView.SelectedItems[0].Tag;
                    m_CurrentListViewIndex = GeneralParametersListView.SelectedItems[0].Index;

                    // Types 2–5 use the text box, 6 is display only, and 7, 9, 10 and 11 fill the
                    // shared combo box with the matching value table.
                    switch (m_CurrentTag.ParamType)
                    {
                        // case 1: String (only readable) = not used for labels (see DeviceInfo...Initializers)
                        // case 2: Unsigned16
                        // case 3: Unsigned32
                        // case 4: Unsigned8
                        case 2:
                        case 3:
                        case 4:
                            ParameterValueLabel.Enabled = true;
                            MultiUseComboBox.Visible = false;
                            FieldValueTextBox.Visible = true;
                            FieldValueTextBox.Enabled = true;
                            FieldValueTextBox.Text = currentField;
                                break;
                        // case 5: Ip_Address        
                        case 5:
                            ParameterValueLabel.Enabled = true;
                            MultiUseComboBox.Visible = false;
                            FieldValueTextBox.Visible = true;
                                FieldValueTextBox.Enabled = true;
                                FieldValueTextBox.Text = TextAdjustIpAddressText(currentField);
                                break;
                        // case 6: IP_Address_Display_Only
                        case 6:
                            // Display-only rows hide both editors; the Save button is disabled at
                            // the end as for every other type.
                            MultiUseComboBox.Visible = false;
                            FieldValueTextBox.Visible = false;
                            ParameterValueLabel.Enabled = false;
                            break;
                        // case 7: COM Baud Rate
                        case 7:
                            ParameterValueLabel.Enabled = true;
                            FieldValueTextBox.Visible = false;
                            MultiUseComboBox.Visible = true;
                            MultiUseComboBox.Enabled = true;
                            MultiUseComboBox.Items.Clear();
                            MultiUseComboBox.Items.AddRange(m_COMBaudrates);
                            // The items are boxed ints, so the stored text is parsed to int before
                            // searching; a rate not in the list gives index -1 and no selection.
                            MultiUseComboBox.SelectedIndex = MultiUseComboBox.Items.IndexOf(int.Parse(currentField));
                            MultiUseComboBox.Update();
                            break;
                        // case 9: CAN Baudrate
                        case 9:
                            ParameterValueLabel.Enabled = true;
                            FieldValueTextBox.Visible = false;
                            MultiUseComboBox.Visible = true;
                            MultiUseComboBox.Enabled = true;
                            MultiUseComboBox.Items.Clear();
                            MultiUseComboBox.Items.AddRange(m_PCANBaudratesStr);
                            // The CAN row holds the bps text created while reading, so a plain
                            // string match finds it.
                            MultiUseComboBox.SelectedIndex = MultiUseComboBox.Items.IndexOf(currentField);
                            MultiUseComboBox.Update();
                            break;
                        // case 10: Operation Mode
                        case 10:
                            ParameterValueLabel.Enabled = true;
                            FieldValueTextBox.Visible = false;
                            MultiUseComboBox.Visible = true;
                            MultiUseComboBox.Enabled = true;
                            MultiUseComboBox.Items.Clear();
                            MultiUseComboBox.Items.AddRange(m_AddressMethodStr);
                            MultiUseComboBox.SelectedIndex = MultiUseComboBox.Items.IndexOf(currentField);
                            MultiUseComboBox.Update();
                            break;
                        // case 11: Firmware Type
                        case 11:
                            ParameterValueLabel.Enabled = true;
                            FieldValueTextBox.Visible = false;
                            MultiUseComboBox.Visible = true;
                            MultiUseComboBox.Enabled = true;
                            MultiUseComboBox.Items.Clear();
                            MultiUseComboBox.Items.AddRange(m_FirmwareTypeStr);
                            MultiUseComboBox.SelectedIndex = MultiUseComboBox.Items.IndexOf(currentField);
                            MultiUseComboBox.Update();
                            break;
                        default:
                            break;
                    }
                    // m_CommandName is set for each selected row but not read in this form.
                    m_CommandName = m_CurrentTag.SlotNumber;
                }
                else
                {
                    // With no row selected both editors are disabled, but m_CurrentTag keeps the
                    // last row's tag.
                    ParameterValueLabel.Enabled = false;
                    FieldValueTextBox.Enabled = false;
                    MultiUseComboBox.Enabled = false;

                }
                // Filling the editors above fires TextChanged or SelectedIndexChanged, which
                // enables Save; turning it off here means only a user edit afterwards enables it.
                ParameterValueSaveButton.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the m_fieldValueTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FieldValueTextBox_TextChanged(object sender, EventArgs e)
        {
            // Shared by the text box and the combo box, so any change in either editor arms Save.
            ParameterValueSaveButton.Enabled = true;
        }

        /// <summary>
        /// Handles the Click event of the ParameterValueSaveButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ParameterValueSaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                int tempInt;
                // Save is disabled first; any exception below, from parsing, IP validation or a -1
                // combo index, ends in the "Invalid value!" message without a write.
                ParameterValueSaveButton.Enabled = false;

                switch (m_CurrentTag.ParamType)
                {
                    // case 1: String (only readable) = not used for labels (see DeviceInfo...Initializers)
                    // case 2: Unsigned16 (not used anymore)
                    // case 3: Unsigned32
                    case 3:
                        {
                            // int.Parse throws on non-integer text, such as a decimal value, which
                            // goes to the catch rather than to the range message.
                            tempInt = int.Parse(FieldValueTextBox.Text);
                            if (tempInt >= 0 && tempInt <= 65535)
                            {
                                SaveValue(tempInt.ToString());
                            }
                            else
                            {
                                MessageBox.Show("Invalid value! Value not in range 0..65535.");
                            }
                            break;
                        }
                    // case 4: Unsigned8 (not used anymore)
                    // case 5: Ip_Address        
                    case 5:
                        {
                            // Zeros are stripped first so that the normalised text is validated
                            // and written; putting it back into the box fires TextChanged.
                            FieldValueTextBox.Text = TextAdjustIpAddressText(FieldValueTextBox.Text);
                            // Used only as a check: an invalid address throws before SaveValue
                            // runs.
                            IPAddress.Parse(FieldValueTextBox.Text);
                            SaveValue(FieldValueTextBox.Text);
                            break;
                        }
                    // case 6: IP_Address_Display_Only
                    // case 7: COM Baud Rate
                    case 7:
                        {
                            // The selected index maps back into m_COMBaudrates, the table the
                            // combo box was filled from.
                            SaveValue(((int)m_COMBaudrates[MultiUseComboBox.SelectedIndex]).ToString());
                            break;
                        }
                    // case 9: PCAN Baudrate
                    case 9:
                        {
                            // Writes the kbps text, the inverse of the "000" suffix added while
                            // reading, e.g. "250000" is saved as "250".
                            SaveValue(GetCanBaudText(MultiUseComboBox.SelectedIndex));
                            break;
                        }
                    // case 10: Address Method
                    case 10:
                        {
                            // The address method is written as its index, e.g. "DHCP" as "2", the
                            // same number the read path uses as an index.
                            SaveValue(MultiUseComboBox.SelectedIndex.ToString());
                            break;
                        }
                    // case 11: Firmware Type
                    case 11:
                        {
                            // Firmware Type is 1 - 4
                            SaveValue((MultiUseComboBox.SelectedIndex+1).ToString());
                            break;
                        }
                }
            }
            catch
            {
                 MessageBox.Show("Invalid value!");
            }
        }

        private void FactoryDefaultButton_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless the user answers Yes.
            if (MessageBox.Show("Are you sure you want to set device to factory default?", "Factory Default", MessageBoxButtons.YesNo) ==  DialogResult.Yes)
            {
                // "FD" is write only -> works for 187x (read returns nonsense) and 1430... 
                WriteServiceCommand("FD");

                MessageBox.Show("Set to factory default. Please reconnect device.");

                // get back to device discovery...
                ConnectDeviceButton.PerformClick();
            }
        }

        private void LoadFirmwareButton_Click(object sender, EventArgs e)
        {
            // The write result is not checked; the message is shown once the call returns.
            WriteServiceCommand("FU");
            MessageBox.Show("Firmware loaded. Please reconnect device.");

            // get back to device discovery...
            ConnectDeviceButton.PerformClick();
        }

        private void SoftwareResetButton_Click(object sender, EventArgs e)
        {
            // Only sends the reset command; the connection and the displayed list are left as they
            // are.
            WriteServiceCommand("SR");
        }

        /// <summary>
        /// Opens the log view of the listed service parameters for the connected device.
        /// </summary>
        private void ValuesLogViewButton_Click(object sender, EventArgs e)
        {
            // The dialog gets the displayed device name and the live list view; the using block
            // disposes it after the modal dialog closes.
            using (Modbus_TCP_Viewer.ValuesLogView valuesLogView = new Modbus_TCP_Viewer.ValuesLogView(DeviceNameText.Text, GeneralParametersListView))
            {
                valuesLogView.ShowDialog();
            }
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void EGM_Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the port when the form closes if an interface was ever created, whether by
            // connect or by the baud search.
            if (m_ServicePortInterface != null)
                m_ServicePortInterface.ClosePort();
        }
        #endregion
        #endregion
    }
}

#pragma warning restore 1591
