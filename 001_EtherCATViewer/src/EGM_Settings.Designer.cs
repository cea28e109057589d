#pragma warning disable 1591

namespace EtherCAT_Viewer
{
    partial class EGM_Settings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EGM_Settings));
            this.GeneralParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.CommunicationLabel = new System.Windows.Forms.Label();
            this.GeneralParametersListView = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.EditParameterValueGroupBox = new System.Windows.Forms.GroupBox();
            this.ParameterValueSaveButton = new System.Windows.Forms.Button();
            this.FieldValueTextBox = new System.Windows.Forms.TextBox();
            this.ParameterValueLabel = new System.Windows.Forms.Label();
            this.SoftwareResetButton = new System.Windows.Forms.Button();
            this.ExitButton = new System.Windows.Forms.Button();
            this.SelectDeviceGroupBox = new System.Windows.Forms.GroupBox();
            this.DeviceIdText = new System.Windows.Forms.TextBox();
            this.DeviceIdLabel = new System.Windows.Forms.Label();
            this.DeviceNameText = new System.Windows.Forms.TextBox();
            this.AutoBaudrateButton = new System.Windows.Forms.Button();
            this.DeviceNameLabel = new System.Windows.Forms.Label();
            this.SelectDeviceBaudRateLabel = new System.Windows.Forms.Label();
            this.ServicePortConnectedTextBox = new System.Windows.Forms.TextBox();
            this.BaudRateComboBox = new System.Windows.Forms.ComboBox();
            this.SocketConnectedLabel = new System.Windows.Forms.Label();
            this.SelectDevicePortBusLabel = new System.Windows.Forms.Label();
            this.ConnectDeviceButton = new System.Windows.Forms.Button();
            this.PortBusComboBox = new System.Windows.Forms.ComboBox();
            this.LoadFirmwareButton = new System.Windows.Forms.Button();
            this.FactoryDefaultButton = new System.Windows.Forms.Button();
            this.ValuesLogViewButton = new System.Windows.Forms.Button();
            this.GeneralParametersGroupBox.SuspendLayout();
            this.EditParameterValueGroupBox.SuspendLayout();
            this.SelectDeviceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // GeneralParametersGroupBox
            // 
            this.GeneralParametersGroupBox.Controls.Add(this.CommunicationLabel);
            this.GeneralParametersGroupBox.Controls.Add(this.GeneralParametersListView);
            this.GeneralParametersGroupBox.Location = new System.Drawing.Point(237, 11);
            this.GeneralParametersGroupBox.Name = "GeneralParametersGroupBox";
            this.GeneralParametersGroupBox.Size = new System.Drawing.Size(254, 305);
            this.GeneralParametersGroupBox.TabIndex = 19;
            this.GeneralParametersGroupBox.TabStop = false;
            this.GeneralParametersGroupBox.Text = "General Parameters";
            // 
            // CommunicationLabel
            // 
            this.CommunicationLabel.AutoSize = true;
            this.CommunicationLabel.Location = new System.Drawing.Point(11, 24);
            this.CommunicationLabel.Name = "CommunicationLabel";
            this.CommunicationLabel.Size = new System.Drawing.Size(99, 13);
            this.CommunicationLabel.TabIndex = 3;
            this.CommunicationLabel.Text = "Service Parameters";
            // 
            // GeneralParametersListView
            // 
            this.GeneralParametersListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.GeneralParametersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.GeneralParametersListView.FullRowSelect = true;
            this.GeneralParametersListView.GridLines = true;
            this.GeneralParametersListView.HideSelection = false;
            this.GeneralParametersListView.Location = new System.Drawing.Point(11, 41);
            this.GeneralParametersListView.MultiSelect = false;
            this.GeneralParametersListView.Name = "GeneralParametersListView";
            this.GeneralParametersListView.Size = new System.Drawing.Size(232, 253);
            this.GeneralParametersListView.TabIndex = 2;
            this.GeneralParametersListView.UseCompatibleStateImageBehavior = false;
            this.GeneralParametersListView.View = System.Windows.Forms.View.Details;
            this.GeneralParametersListView.SelectedIndexChanged += new System.EventHandler(this.GeneralParametersListView_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "         Parameter         ";
            this.columnHeader5.Width = 112;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Value";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 112;
            // 
            // EditParameterValueGroupBox
            // 
            this.EditParameterValueGroupBox.Controls.Add(this.ParameterValueSaveButton);
            this.EditParameterValueGroupBox.Controls.Add(this.FieldValueTextBox);
            this.EditParameterValueGroupBox.Controls.Add(this.ParameterValueLabel);
            this.EditParameterValueGroupBox.Location = new System.Drawing.Point(522, 11);
            this.EditParameterValueGroupBox.Name = "EditParameterValueGroupBox";
            this.EditParameterValueGroupBox.Size = new System.Drawing.Size(178, 98);
            this.EditParameterValueGroupBox.TabIndex = 22;
            this.EditParameterValueGroupBox.TabStop = false;
            this.EditParameterValueGroupBox.Text = "Edit Parameter Value";
            // 
            // ParameterValueSaveButton
            // 
            this.ParameterValueSaveButton.Enabled = false;
            this.ParameterValueSaveButton.Location = new System.Drawing.Point(51, 62);
            this.ParameterValueSaveButton.Name = "ParameterValueSaveButton";
            this.ParameterValueSaveButton.Size = new System.Drawing.Size(116, 23);
            this.ParameterValueSaveButton.TabIndex = 15;
            this.ParameterValueSaveButton.Text = "Save Value";
            this.ParameterValueSaveButton.UseVisualStyleBackColor = true;
            this.ParameterValueSaveButton.Click += new System.EventHandler(this.ParameterValueSaveButton_Click);
            // 
            // FieldValueTextBox
            // 
            this.FieldValueTextBox.Enabled = false;
            this.FieldValueTextBox.Location = new System.Drawing.Point(51, 20);
            this.FieldValueTextBox.Name = "FieldValueTextBox";
            this.FieldValueTextBox.Size = new System.Drawing.Size(115, 20);
            this.FieldValueTextBox.TabIndex = 16;
            this.FieldValueTextBox.Tag = "13";
            this.FieldValueTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.FieldValueTextBox.TextChanged += new System.EventHandler(this.FieldValueTextBox_TextChanged);
            // 
            // ParameterValueLabel
            // 
            this.ParameterValueLabel.AutoSize = true;
            this.ParameterValueLabel.Enabled = false;
            this.ParameterValueLabel.Location = new System.Drawing.Point(11, 23);
            this.ParameterValueLabel.Name = "ParameterValueLabel";
            this.ParameterValueLabel.Size = new System.Drawing.Size(37, 13);
            this.ParameterValueLabel.TabIndex = 15;
            this.ParameterValueLabel.Text = "Value:";
            // 
            // SoftwareResetButton
            // 
            this.SoftwareResetButton.Enabled = false;
            this.SoftwareResetButton.Location = new System.Drawing.Point(572, 231);
            this.SoftwareResetButton.Name = "SoftwareResetButton";
            this.SoftwareResetButton.Size = new System.Drawing.Size(116, 23);
            this.SoftwareResetButton.TabIndex = 25;
            this.SoftwareResetButton.Text = "Software Reset";
            this.SoftwareResetButton.UseVisualStyleBackColor = true;
            this.SoftwareResetButton.Click += new System.EventHandler(this.SoftwareResetButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new System.Drawing.Point(572, 282);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(116, 23);
            this.ExitButton.TabIndex = 24;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // SelectDeviceGroupBox
            // 
            this.SelectDeviceGroupBox.Controls.Add(this.DeviceIdText);
            this.SelectDeviceGroupBox.Controls.Add(this.DeviceIdLabel);
            this.SelectDeviceGroupBox.Controls.Add(this.DeviceNameText);
            this.SelectDeviceGroupBox.Controls.Add(this.AutoBaudrateButton);
            this.SelectDeviceGroupBox.Controls.Add(this.DeviceNameLabel);
            this.SelectDeviceGroupBox.Controls.Add(this.SelectDeviceBaudRateLabel);
            this.SelectDeviceGroupBox.Controls.Add(this.ServicePortConnectedTextBox);
            this.SelectDeviceGroupBox.Controls.Add(this.BaudRateComboBox);
            this.SelectDeviceGroupBox.Controls.Add(this.SocketConnectedLabel);
            this.SelectDeviceGroupBox.Controls.Add(this.SelectDevicePortBusLabel);
            this.SelectDeviceGroupBox.Controls.Add(this.ConnectDeviceButton);
            this.SelectDeviceGroupBox.Controls.Add(this.PortBusComboBox);
            this.SelectDeviceGroupBox.Location = new System.Drawing.Point(12, 8);
            this.SelectDeviceGroupBox.Name = "SelectDeviceGroupBox";
            this.SelectDeviceGroupBox.Size = new System.Drawing.Size(194, 308);
            this.SelectDeviceGroupBox.TabIndex = 26;
            this.SelectDeviceGroupBox.TabStop = false;
            this.SelectDeviceGroupBox.Text = "Select Service Port";
            // 
            // DeviceIdText
            // 
            this.DeviceIdText.Location = new System.Drawing.Point(108, 191);
            this.DeviceIdText.Name = "DeviceIdText";
            this.DeviceIdText.ReadOnly = true;
            this.DeviceIdText.Size = new System.Drawing.Size(71, 20);
            this.DeviceIdText.TabIndex = 33;
            this.DeviceIdText.Tag = "16";
            this.DeviceIdText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DeviceIdLabel
            // 
            this.DeviceIdLabel.AutoSize = true;
            this.DeviceIdLabel.Location = new System.Drawing.Point(13, 194);
            this.DeviceIdLabel.Name = "DeviceIdLabel";
            this.DeviceIdLabel.Size = new System.Drawing.Size(89, 13);
            this.DeviceIdLabel.TabIndex = 32;
            this.DeviceIdLabel.Text = "Found Device Id:";
            // 
            // DeviceNameText
            // 
            this.DeviceNameText.Location = new System.Drawing.Point(108, 232);
            this.DeviceNameText.Name = "DeviceNameText";
            this.DeviceNameText.ReadOnly = true;
            this.DeviceNameText.Size = new System.Drawing.Size(71, 20);
            this.DeviceNameText.TabIndex = 31;
            this.DeviceNameText.Tag = "16";
            this.DeviceNameText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AutoBaudrateButton
            // 
            this.AutoBaudrateButton.Location = new System.Drawing.Point(14, 274);
            this.AutoBaudrateButton.Name = "AutoBaudrateButton";
            this.AutoBaudrateButton.Size = new System.Drawing.Size(165, 23);
            this.AutoBaudrateButton.TabIndex = 14;
            this.AutoBaudrateButton.Text = "Find Baud Rate";
            this.AutoBaudrateButton.UseVisualStyleBackColor = true;
            this.AutoBaudrateButton.Click += new System.EventHandler(this.AutoBaudrateButton_Click);
            // 
            // DeviceNameLabel
            // 
            this.DeviceNameLabel.AutoSize = true;
            this.DeviceNameLabel.Location = new System.Drawing.Point(13, 235);
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            this.DeviceNameLabel.Size = new System.Drawing.Size(75, 13);
            this.DeviceNameLabel.TabIndex = 30;
            this.DeviceNameLabel.Text = "Device Name:";
            // 
            // SelectDeviceBaudRateLabel
            // 
            this.SelectDeviceBaudRateLabel.AutoSize = true;
            this.SelectDeviceBaudRateLabel.Location = new System.Drawing.Point(8, 66);
            this.SelectDeviceBaudRateLabel.Name = "SelectDeviceBaudRateLabel";
            this.SelectDeviceBaudRateLabel.Size = new System.Drawing.Size(64, 13);
            this.SelectDeviceBaudRateLabel.TabIndex = 5;
            this.SelectDeviceBaudRateLabel.Text = "Baud Rate: ";
            // 
            // ServicePortConnectedTextBox
            // 
            this.ServicePortConnectedTextBox.BackColor = System.Drawing.Color.Red;
            this.ServicePortConnectedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServicePortConnectedTextBox.Location = new System.Drawing.Point(156, 150);
            this.ServicePortConnectedTextBox.Name = "ServicePortConnectedTextBox";
            this.ServicePortConnectedTextBox.ReadOnly = true;
            this.ServicePortConnectedTextBox.Size = new System.Drawing.Size(21, 21);
            this.ServicePortConnectedTextBox.TabIndex = 29;
            this.ServicePortConnectedTextBox.TabStop = false;
            this.ServicePortConnectedTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // BaudRateComboBox
            // 
            this.BaudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRateComboBox.FormattingEnabled = true;
            this.BaudRateComboBox.Location = new System.Drawing.Point(74, 63);
            this.BaudRateComboBox.Name = "BaudRateComboBox";
            this.BaudRateComboBox.Size = new System.Drawing.Size(103, 21);
            this.BaudRateComboBox.TabIndex = 4;
            this.BaudRateComboBox.SelectedIndexChanged += new System.EventHandler(this.BaudRateComboBox_SelectedIndexChanged);
            // 
            // SocketConnectedLabel
            // 
            this.SocketConnectedLabel.AutoSize = true;
            this.SocketConnectedLabel.Location = new System.Drawing.Point(13, 153);
            this.SocketConnectedLabel.Name = "SocketConnectedLabel";
            this.SocketConnectedLabel.Size = new System.Drawing.Size(123, 13);
            this.SocketConnectedLabel.TabIndex = 28;
            this.SocketConnectedLabel.Text = "Service Port Connected:";
            // 
            // SelectDevicePortBusLabel
            // 
            this.SelectDevicePortBusLabel.AutoSize = true;
            this.SelectDevicePortBusLabel.Location = new System.Drawing.Point(8, 24);
            this.SelectDevicePortBusLabel.Name = "SelectDevicePortBusLabel";
            this.SelectDevicePortBusLabel.Size = new System.Drawing.Size(61, 13);
            this.SelectDevicePortBusLabel.TabIndex = 3;
            this.SelectDevicePortBusLabel.Text = "Port / Bus: ";
            // 
            // ConnectDeviceButton
            // 
            this.ConnectDeviceButton.Location = new System.Drawing.Point(14, 105);
            this.ConnectDeviceButton.Name = "ConnectDeviceButton";
            this.ConnectDeviceButton.Size = new System.Drawing.Size(165, 23);
            this.ConnectDeviceButton.TabIndex = 27;
            this.ConnectDeviceButton.Text = "Connect Service Port";
            this.ConnectDeviceButton.UseVisualStyleBackColor = true;
            this.ConnectDeviceButton.Click += new System.EventHandler(this.ConnectDeviceButton_Click);
            // 
            // PortBusComboBox
            // 
            this.PortBusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PortBusComboBox.FormattingEnabled = true;
            this.PortBusComboBox.Location = new System.Drawing.Point(74, 21);
            this.PortBusComboBox.Name = "PortBusComboBox";
            this.PortBusComboBox.Size = new System.Drawing.Size(103, 21);
            this.PortBusComboBox.TabIndex = 2;
            this.PortBusComboBox.SelectedIndexChanged += new System.EventHandler(this.PortBusComboBox_SelectedIndexChanged);
            // 
            // LoadFirmwareButton
            // 
            this.LoadFirmwareButton.Enabled = false;
            this.LoadFirmwareButton.Location = new System.Drawing.Point(572, 180);
            this.LoadFirmwareButton.Name = "LoadFirmwareButton";
            this.LoadFirmwareButton.Size = new System.Drawing.Size(116, 23);
            this.LoadFirmwareButton.TabIndex = 27;
            this.LoadFirmwareButton.Text = "Load Firmware";
            this.LoadFirmwareButton.UseVisualStyleBackColor = true;
            this.LoadFirmwareButton.Click += new System.EventHandler(this.LoadFirmwareButton_Click);
            // 
            // FactoryDefaultButton
            // 
            this.FactoryDefaultButton.Enabled = false;
            this.FactoryDefaultButton.Location = new System.Drawing.Point(572, 129);
            this.FactoryDefaultButton.Name = "FactoryDefaultButton";
            this.FactoryDefaultButton.Size = new System.Drawing.Size(116, 23);
            this.FactoryDefaultButton.TabIndex = 28;
            this.FactoryDefaultButton.Text = "Factory Default";
            this.FactoryDefaultButton.UseVisualStyleBackColor = true;
            this.FactoryDefaultButton.Click += new System.EventHandler(this.FactoryDefaultButton_Click);
            // 
            // ValuesLogViewButton
            // 
            this.ValuesLogViewButton.Location = new System.Drawing.Point(572, 333);
            this.ValuesLogViewButton.Name = "ValuesLogViewButton";
            this.ValuesLogViewButton.Size = new System.Drawing.Size(116, 23);
            this.ValuesLogViewButton.TabIndex = 29;
            this.ValuesLogViewButton.Text = "Values Log View";
            this.ValuesLogViewButton.UseVisualStyleBackColor = true;
            this.ValuesLogViewButton.Click += new System.EventHandler(this.ValuesLogViewButton_Click);
            // 
            // EGM_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 368);
            this.Controls.Add(this.ValuesLogViewButton);
            this.Controls.Add(this.FactoryDefaultButton);
            this.Controls.Add(this.LoadFirmwareButton);
            this.Controls.Add(this.SelectDeviceGroupBox);
            this.Controls.Add(this.SoftwareResetButton);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.EditParameterValueGroupBox);
            this.Controls.Add(this.GeneralParametersGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EGM_Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Service Commands";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EGM_Settings_FormClosing);
            this.Load += new System.EventHandler(this.EGM_Settings_Load);
            this.GeneralParametersGroupBox.ResumeLayout(false);
            this.GeneralParametersGroupBox.PerformLayout();
            this.EditParameterValueGroupBox.ResumeLayout(false);
            this.EditParameterValueGroupBox.PerformLayout();
            this.SelectDeviceGroupBox.ResumeLayout(false);
            this.SelectDeviceGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GeneralParametersGroupBox;
        private System.Windows.Forms.Label CommunicationLabel;
        private System.Windows.Forms.ListView GeneralParametersListView;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.GroupBox EditParameterValueGroupBox;
        private System.Windows.Forms.Button ParameterValueSaveButton;
        private System.Windows.Forms.TextBox FieldValueTextBox;
        private System.Windows.Forms.Label ParameterValueLabel;
        private System.Windows.Forms.Button SoftwareResetButton;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.GroupBox SelectDeviceGroupBox;
        private System.Windows.Forms.Button AutoBaudrateButton;
        private System.Windows.Forms.Label SelectDeviceBaudRateLabel;
        private System.Windows.Forms.ComboBox BaudRateComboBox;
        private System.Windows.Forms.Label SelectDevicePortBusLabel;
        private System.Windows.Forms.ComboBox PortBusComboBox;
        private System.Windows.Forms.TextBox DeviceNameText;
        private System.Windows.Forms.Label DeviceNameLabel;
        private System.Windows.Forms.TextBox ServicePortConnectedTextBox;
        private System.Windows.Forms.Label SocketConnectedLabel;
        private System.Windows.Forms.Button ConnectDeviceButton;
        private System.Windows.Forms.Button LoadFirmwareButton;
        private System.Windows.Forms.Button FactoryDefaultButton;
        private System.Windows.Forms.Button ValuesLogViewButton;
        private System.Windows.Forms.TextBox DeviceIdText;
        private System.Windows.Forms.Label DeviceIdLabel;
        private MainForm m_Parent;
        private System.Windows.Forms.ComboBox MultiUseComboBox;
        private string[] m_AddressMethodStr;
        private string[] m_FirmwareTypeStr;
        private object[] m_COMBaudrates;
        private string[] m_PCANBaudratesStr;
        private NS_ElementInfo m_CurrentTag;
        private int m_CurrentListViewIndex;
        private string m_CommandName;
        private string m_DeviceID;
        public PortInfo m_ServicePortInfo;
        public ComPortInterface m_ServicePortInterface;
        private string[] m_ServicePortsStr;
        private object[] m_ServiceCOMBaudrates;
        private bool m_DeviceIsECAT;
        private bool m_DeviceIsModbus;
        private bool m_DeviceIsProfinet;
    }
}
#pragma warning restore 1591
