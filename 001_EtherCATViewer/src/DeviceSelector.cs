/*
 * Lets the user pick a network adapter and then a device on it. On load, it lists adapters that
 * are up, not receive-only, multicast-capable and not loopback. Choosing an adapter stops any
 * recorded session, starts driver activity on "\Device\NPF_" plus the adapter Id, and fills the
 * device list. m_SelectedNetworkStr works as both input and output: a non-null value passed to the
 * constructor means a session is already active, and after the dialog closes it holds the network
 * in use, or null. Callers read the results through GetSelectedNetworkStr and GetSelectedDevice
 * once the dialog has closed.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace EtherCAT_Viewer
{
    public partial class DeviceSelector : Form
    {
        private ECAT_Device m_SelectedDevice = null;
        private string m_SelectedNetworkStr = null;

        public DeviceSelector(string selectedNetworkStr)
        {
            m_SelectedNetworkStr = selectedNetworkStr;
            InitializeComponent();
        }
        private void DeviceSelector_Load(object sender, EventArgs e)
        {
            FoundNetworksListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            FoundNetworksListView.Columns[1].Width -= 21;
            FoundDevicesListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            FoundDevicesListView.Columns[5].Width -= 21;

            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface item in networkInterfaces)
            {
                if (!item.IsReceiveOnly && item.OperationalStatus == OperationalStatus.Up && item.SupportsMulticast && item.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    AddItemToFoundNetworksListView(item.Name, item.Description, item.Id);
                }
            }

            // A network passed in by the caller means a session already exists, so its devices are
            // listed again without restarting the driver.
            if (m_SelectedNetworkStr != null)
            {
                FoundDevicesListView.Items.Clear();
                for (uint i = 1; i <= ECAT_Driver.GetDevicesNumber(); i++)
                {
                    AddItemToFoundDevicesListView(new ECAT_Device(i));
                }
            }

            // Starts with no device chosen, so pressing Exit without picking one returns null.
            m_SelectedDevice = null;
        }
        public void AddItemToFoundNetworksListView(string name, string describtion, string id)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(describtion);
            // The adapter Id is kept in Tag; SelectNetworkButton_Click builds the capture device
            // path from it.
            item.Tag = id;
            item.EnsureVisible();
            FoundNetworksListView.Items.Add(item);
        }
        public void AddItemToFoundDevicesListView(ECAT_Device eCAT_Device)
        {
            ListViewItem item = new ListViewItem(eCAT_Device.Device.ToString("D2"));
            // Called before Name and the other properties are read below.
            ECAT_Driver.GetDeviceIdentification(eCAT_Device.Device);
            // Only devices with one of these two names are added; any other device's item is
            // dropped. For example, if devices 1 to 3 exist and device 2 has another name, the
            // list shows 01 and 03.
            if (eCAT_Device.Name == "DAD 143" || eCAT_Device.Name == "EGM 187")
            {
                item.SubItems.Add(eCAT_Device.Name);
                item.SubItems.Add(eCAT_Device.DeviceId);
                item.SubItems.Add(eCAT_Device.Version);
                item.SubItems.Add(eCAT_Device.Address);
                item.SubItems.Add(eCAT_Device.UniqueId);
                item.Tag = eCAT_Device;
                item.EnsureVisible();
                FoundDevicesListView.Items.Add(item);
            }
        }
        private void FoundNetworksListView_DoubleClick(object sender, EventArgs e)
        {
            SelectNetworkButton.PerformClick();
        }

        private void SelectNetworkButton_Click(object sender, EventArgs e)
        {
            try
            {
                int deviceCount = 0;
                // If no item is selected, this throws, and the empty outer catch ends the handler
                // silently.
                string network = @"\Device\NPF_" + (string)FoundNetworksListView.SelectedItems[0].Tag;

                try
                {
                    // The previous session is stopped only if one is recorded.
                    if (m_SelectedNetworkStr != null)
                    {
                        ECAT_Driver.StopActivity();
                    }
                    deviceCount = ECAT_Driver.StartActivity(network, 1000);
                    // The Operational state is requested only when at least one device responded.
                    if (deviceCount > 0)
                    {
                        ECAT_Driver.Run(SlaveState.Operational);
                    }
                }
                catch (DllNotFoundException)
                {
                    MessageBox.Show("Error when selecting network!\r\nPlease make sure that the Npcap driver is installed on your computer.");
                    // Returns before the list and m_SelectedNetworkStr are touched, so the earlier
                    // state is kept.
                    return;
                }
                catch (Exception ex)
                {
                    // The previous session may be stopped by now, so no network or device is left
                    // to offer.
                    FoundDevicesListView.Items.Clear();
                    m_SelectedNetworkStr = null;
                    MessageBox.Show("Error when selecting network!\r\n" + ex.Message);
                    return;
                }

                FoundDevicesListView.Items.Clear();
                if (deviceCount > 0)
                {
                    for (uint i = 1; i <= deviceCount; i++)
                    {
                        AddItemToFoundDevicesListView(new ECAT_Device(i));
                    }
                    // A network is recorded only when it yielded devices; with zero devices the
                    // caller sees null.
                    m_SelectedNetworkStr = network;
                }
                else
                {
                    m_SelectedNetworkStr = null;
                }
            }
            catch
            {

            }
        }
        private void NetworksListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FoundNetworksListView.SelectedItems.Count != 0)
            {
                SelectNetworkButton.Enabled = true;
            }
            else
            {
                SelectNetworkButton.Enabled = false;
            }
        }
        private void FoundDevicesListView_DoubleClick(object sender, EventArgs e)
        {
            if (FoundDevicesListView.SelectedItems.Count != 0)
            {
                // Tag holds the ECAT_Device stored in AddItemToFoundDevicesListView. ExitButton's
                // DialogResult is OK, so a double-click closes the dialog with OK.
                m_SelectedDevice = ((ECAT_Device)FoundDevicesListView.SelectedItems[0].Tag);
                DeviceNameText.Text = m_SelectedDevice.Name;
                ExitButton.PerformClick();
            }
            else
            {
                m_SelectedDevice = null;
                DeviceNameText.Text = "None";
            }
        }
        private void FoundDevicesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FoundDevicesListView.SelectedItems.Count != 0)
            {
                m_SelectedDevice = ((ECAT_Device)FoundDevicesListView.SelectedItems[0].Tag);
                DeviceNameText.Text = m_SelectedDevice.Name;
            }
            else
            {
                m_SelectedDevice = null;
                DeviceNameText.Text = "None";
            }
        }

        /// <summary>
        /// Clears only the device. m_SelectedNetworkStr still reports any session started in this
        /// dialog.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            m_SelectedDevice = null;
            this.Close();
        }
        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        public string GetSelectedNetworkStr()
        {
            return m_SelectedNetworkStr;
        }
        public ECAT_Device GetSelectedDevice()
        {
            return m_SelectedDevice;
        }
    }
}
