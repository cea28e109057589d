namespace EtherCAT_Viewer
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ConnectDeviceButton = new System.Windows.Forms.Button();
            this.CommunicationGroupBox = new System.Windows.Forms.GroupBox();
            this.DeviceAddressText = new System.Windows.Forms.TextBox();
            this.DeviceAddressLabel = new System.Windows.Forms.Label();
            this.DeviceNameText = new System.Windows.Forms.TextBox();
            this.DeviceNameLabel = new System.Windows.Forms.Label();
            this.SocketConnectedTextBox = new System.Windows.Forms.TextBox();
            this.SocketConnectedLabel = new System.Windows.Forms.Label();
            this.ExitButton = new System.Windows.Forms.Button();
            this.CyclicData1TextBox = new System.Windows.Forms.TextBox();
            this.Data1Label = new System.Windows.Forms.Label();
            this.CyclicData2TextBox = new System.Windows.Forms.TextBox();
            this.CommandsAcyclicButton = new System.Windows.Forms.Button();
            this.ServiceCommandsButton = new System.Windows.Forms.Button();
            this.CommandsCyclicButton = new System.Windows.Forms.Button();
            this.SetTareButton = new System.Windows.Forms.Button();
            this.SetZeroButton = new System.Windows.Forms.Button();
            this.ModulesGroupBox = new System.Windows.Forms.GroupBox();
            this.ModulesListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ResetTareButton = new System.Windows.Forms.Button();
            this.ResetZeroButton = new System.Windows.Forms.Button();
            this.Data2Label = new System.Windows.Forms.Label();
            this.WeigthSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.NettoRadioButton = new System.Windows.Forms.RadioButton();
            this.GrossRadioButton = new System.Windows.Forms.RadioButton();
            this.CyclicDataType1TextBox = new System.Windows.Forms.TextBox();
            this.CyclicDataType2TextBox = new System.Windows.Forms.TextBox();
            this.Output0Label = new System.Windows.Forms.Label();
            this.Output0TextBox = new System.Windows.Forms.TextBox();
            this.Output1Label = new System.Windows.Forms.Label();
            this.Output1TextBox = new System.Windows.Forms.TextBox();
            this.Output3Label = new System.Windows.Forms.Label();
            this.Output3TextBox = new System.Windows.Forms.TextBox();
            this.Output2Label = new System.Windows.Forms.Label();
            this.Output2TextBox = new System.Windows.Forms.TextBox();
            this.SignalStableTextBox = new System.Windows.Forms.TextBox();
            this.SignalStableLable = new System.Windows.Forms.Label();
            this.ZeroSetLabel = new System.Windows.Forms.Label();
            this.ZeroSetTextBox = new System.Windows.Forms.TextBox();
            this.TareSetLabel = new System.Windows.Forms.Label();
            this.TareSetTextBox = new System.Windows.Forms.TextBox();
            this.ReadInputDataTimer = new System.Windows.Forms.Timer(this.components);
            this.ResetShortCmd = new System.Windows.Forms.Timer(this.components);
            this.Input1Label = new System.Windows.Forms.Label();
            this.Input1TextBox = new System.Windows.Forms.TextBox();
            this.Input0Label = new System.Windows.Forms.Label();
            this.Input0TextBox = new System.Windows.Forms.TextBox();
            this.Data2TypeListView = new System.Windows.Forms.ListView();
            this.data2TypeColumnHeaderCommandGroup = new System.Windows.Forms.ColumnHeader();
            this.CommunicationGroupBox.SuspendLayout();
            this.ModulesGroupBox.SuspendLayout();
            this.WeigthSettingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConnectDeviceButton
            // 
            this.ConnectDeviceButton.Location = new System.Drawing.Point(14, 23);
            this.ConnectDeviceButton.Name = "ConnectDeviceButton";
            this.ConnectDeviceButton.Size = new System.Drawing.Size(131, 23);
            this.ConnectDeviceButton.TabIndex = 0;
            this.ConnectDeviceButton.Text = "Select Device";
            this.ConnectDeviceButton.UseVisualStyleBackColor = true;
            this.ConnectDeviceButton.Click += new System.EventHandler(this.ConnectDeviceButton_Click);
            // 
            // CommunicationGroupBox
            // 
            this.CommunicationGroupBox.Controls.Add(this.DeviceAddressText);
            this.CommunicationGroupBox.Controls.Add(this.DeviceAddressLabel);
            this.CommunicationGroupBox.Controls.Add(this.DeviceNameText);
            this.CommunicationGroupBox.Controls.Add(this.DeviceNameLabel);
            this.CommunicationGroupBox.Controls.Add(this.SocketConnectedTextBox);
            this.CommunicationGroupBox.Controls.Add(this.SocketConnectedLabel);
            this.CommunicationGroupBox.Controls.Add(this.ConnectDeviceButton);
            this.CommunicationGroupBox.Location = new System.Drawing.Point(11, 15);
            this.CommunicationGroupBox.Name = "CommunicationGroupBox";
            this.CommunicationGroupBox.Size = new System.Drawing.Size(155, 157);
            this.CommunicationGroupBox.TabIndex = 1;
            this.CommunicationGroupBox.TabStop = false;
            this.CommunicationGroupBox.Text = "Communication";
            // 
            // DeviceAddressText
            // 
            this.DeviceAddressText.Location = new System.Drawing.Point(63, 128);
            this.DeviceAddressText.Name = "DeviceAddressText";
            this.DeviceAddressText.ReadOnly = true;
            this.DeviceAddressText.Size = new System.Drawing.Size(82, 20);
            this.DeviceAddressText.TabIndex = 24;
            this.DeviceAddressText.Tag = "16";
            this.DeviceAddressText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DeviceAddressLabel
            // 
            this.DeviceAddressLabel.AutoSize = true;
            this.DeviceAddressLabel.Location = new System.Drawing.Point(13, 131);
            this.DeviceAddressLabel.Name = "DeviceAddressLabel";
            this.DeviceAddressLabel.Size = new System.Drawing.Size(48, 13);
            this.DeviceAddressLabel.TabIndex = 23;
            this.DeviceAddressLabel.Text = "Address:";
            // 
            // DeviceNameText
            // 
            this.DeviceNameText.Location = new System.Drawing.Point(63, 96);
            this.DeviceNameText.Name = "DeviceNameText";
            this.DeviceNameText.ReadOnly = true;
            this.DeviceNameText.Size = new System.Drawing.Size(82, 20);
            this.DeviceNameText.TabIndex = 22;
            this.DeviceNameText.Tag = "16";
            this.DeviceNameText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DeviceNameLabel
            // 
            this.DeviceNameLabel.AutoSize = true;
            this.DeviceNameLabel.Location = new System.Drawing.Point(13, 99);
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            this.DeviceNameLabel.Size = new System.Drawing.Size(38, 13);
            this.DeviceNameLabel.TabIndex = 21;
            this.DeviceNameLabel.Text = "Name:";
            // 
            // SocketConnectedTextBox
            // 
            this.SocketConnectedTextBox.BackColor = System.Drawing.Color.Red;
            this.SocketConnectedTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SocketConnectedTextBox.Location = new System.Drawing.Point(119, 60);
            this.SocketConnectedTextBox.Name = "SocketConnectedTextBox";
            this.SocketConnectedTextBox.ReadOnly = true;
            this.SocketConnectedTextBox.Size = new System.Drawing.Size(21, 21);
            this.SocketConnectedTextBox.TabIndex = 20;
            this.SocketConnectedTextBox.TabStop = false;
            this.SocketConnectedTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // SocketConnectedLabel
            // 
            this.SocketConnectedLabel.AutoSize = true;
            this.SocketConnectedLabel.Location = new System.Drawing.Point(14, 63);
            this.SocketConnectedLabel.Name = "SocketConnectedLabel";
            this.SocketConnectedLabel.Size = new System.Drawing.Size(99, 13);
            this.SocketConnectedLabel.TabIndex = 19;
            this.SocketConnectedLabel.Text = "Device Connected:";
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new System.Drawing.Point(25, 342);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(131, 23);
            this.ExitButton.TabIndex = 11;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // CyclicData1TextBox
            // 
            this.CyclicData1TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.CyclicData1TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CyclicData1TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.CyclicData1TextBox.Location = new System.Drawing.Point(417, 76);
            this.CyclicData1TextBox.Name = "CyclicData1TextBox";
            this.CyclicData1TextBox.ReadOnly = true;
            this.CyclicData1TextBox.Size = new System.Drawing.Size(155, 36);
            this.CyclicData1TextBox.TabIndex = 35;
            this.CyclicData1TextBox.TabStop = false;
            this.CyclicData1TextBox.Text = "0";
            this.CyclicData1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Data1Label
            // 
            this.Data1Label.AutoSize = true;
            this.Data1Label.Location = new System.Drawing.Point(380, 60);
            this.Data1Label.Name = "Data1Label";
            this.Data1Label.Size = new System.Drawing.Size(39, 13);
            this.Data1Label.TabIndex = 37;
            this.Data1Label.Text = "Data 1";
            // 
            // CyclicData2TextBox
            // 
            this.CyclicData2TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.CyclicData2TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CyclicData2TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.CyclicData2TextBox.Location = new System.Drawing.Point(417, 136);
            this.CyclicData2TextBox.Name = "CyclicData2TextBox";
            this.CyclicData2TextBox.ReadOnly = true;
            this.CyclicData2TextBox.Size = new System.Drawing.Size(155, 36);
            this.CyclicData2TextBox.TabIndex = 38;
            this.CyclicData2TextBox.TabStop = false;
            this.CyclicData2TextBox.Text = "0";
            this.CyclicData2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CommandsAcyclicButton
            // 
            this.CommandsAcyclicButton.Enabled = false;
            this.CommandsAcyclicButton.Location = new System.Drawing.Point(25, 248);
            this.CommandsAcyclicButton.Name = "CommandsAcyclicButton";
            this.CommandsAcyclicButton.Size = new System.Drawing.Size(131, 23);
            this.CommandsAcyclicButton.TabIndex = 39;
            this.CommandsAcyclicButton.Text = "Commands Acyclic";
            this.CommandsAcyclicButton.UseVisualStyleBackColor = true;
            this.CommandsAcyclicButton.Click += new System.EventHandler(this.CommandsExplicitButton_Click);
            // 
            // ServiceCommandsButton
            // 
            this.ServiceCommandsButton.Location = new System.Drawing.Point(25, 201);
            this.ServiceCommandsButton.Name = "ServiceCommandsButton";
            this.ServiceCommandsButton.Size = new System.Drawing.Size(131, 23);
            this.ServiceCommandsButton.TabIndex = 41;
            this.ServiceCommandsButton.Text = "Service Commands";
            this.ServiceCommandsButton.UseVisualStyleBackColor = true;
            this.ServiceCommandsButton.Click += new System.EventHandler(this.ServiceCommandsButton_Click);
            // 
            // CommandsCyclicButton
            // 
            this.CommandsCyclicButton.Enabled = false;
            this.CommandsCyclicButton.Location = new System.Drawing.Point(25, 295);
            this.CommandsCyclicButton.Name = "CommandsCyclicButton";
            this.CommandsCyclicButton.Size = new System.Drawing.Size(131, 23);
            this.CommandsCyclicButton.TabIndex = 42;
            this.CommandsCyclicButton.Text = "Commands Cyclic";
            this.CommandsCyclicButton.UseVisualStyleBackColor = true;
            this.CommandsCyclicButton.Click += new System.EventHandler(this.CommandsImplicitButton_Click);
            // 
            // SetTareButton
            // 
            this.SetTareButton.Enabled = false;
            this.SetTareButton.Location = new System.Drawing.Point(226, 201);
            this.SetTareButton.Name = "SetTareButton";
            this.SetTareButton.Size = new System.Drawing.Size(94, 23);
            this.SetTareButton.TabIndex = 43;
            this.SetTareButton.Text = "Set Tare";
            this.SetTareButton.UseVisualStyleBackColor = true;
            this.SetTareButton.Click += new System.EventHandler(this.SetTareButton_Click);
            // 
            // SetZeroButton
            // 
            this.SetZeroButton.Enabled = false;
            this.SetZeroButton.Location = new System.Drawing.Point(226, 295);
            this.SetZeroButton.Name = "SetZeroButton";
            this.SetZeroButton.Size = new System.Drawing.Size(94, 23);
            this.SetZeroButton.TabIndex = 44;
            this.SetZeroButton.Text = "Set Zero";
            this.SetZeroButton.UseVisualStyleBackColor = true;
            this.SetZeroButton.Click += new System.EventHandler(this.SetZeroButton_Click);
            // 
            // ModulesGroupBox
            // 
            this.ModulesGroupBox.Controls.Add(this.ModulesListView);
            this.ModulesGroupBox.Enabled = false;
            this.ModulesGroupBox.Location = new System.Drawing.Point(208, 15);
            this.ModulesGroupBox.Name = "ModulesGroupBox";
            this.ModulesGroupBox.Size = new System.Drawing.Size(131, 157);
            this.ModulesGroupBox.TabIndex = 45;
            this.ModulesGroupBox.TabStop = false;
            this.ModulesGroupBox.Text = "Current Module";
            this.ModulesGroupBox.Visible = false;
            // 
            // ModulesListView
            // 
            this.ModulesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.ModulesListView.FullRowSelect = true;
            this.ModulesListView.GridLines = true;
            this.ModulesListView.HideSelection = false;
            this.ModulesListView.Location = new System.Drawing.Point(6, 23);
            this.ModulesListView.MultiSelect = false;
            this.ModulesListView.Name = "ModulesListView";
            this.ModulesListView.Size = new System.Drawing.Size(119, 125);
            this.ModulesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ModulesListView.TabIndex = 0;
            this.ModulesListView.UseCompatibleStateImageBehavior = false;
            this.ModulesListView.View = System.Windows.Forms.View.Details;
            this.ModulesListView.Visible = false;
            this.ModulesListView.SelectedIndexChanged += new System.EventHandler(this.ModulesListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Module";
            this.columnHeader1.Width = 47;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 47;
            // 
            // ResetTareButton
            // 
            this.ResetTareButton.Enabled = false;
            this.ResetTareButton.Location = new System.Drawing.Point(226, 248);
            this.ResetTareButton.Name = "ResetTareButton";
            this.ResetTareButton.Size = new System.Drawing.Size(94, 23);
            this.ResetTareButton.TabIndex = 46;
            this.ResetTareButton.Text = "Reset Tare";
            this.ResetTareButton.UseVisualStyleBackColor = true;
            this.ResetTareButton.Click += new System.EventHandler(this.ResetTareButton_Click);
            // 
            // ResetZeroButton
            // 
            this.ResetZeroButton.Enabled = false;
            this.ResetZeroButton.Location = new System.Drawing.Point(226, 342);
            this.ResetZeroButton.Name = "ResetZeroButton";
            this.ResetZeroButton.Size = new System.Drawing.Size(94, 23);
            this.ResetZeroButton.TabIndex = 47;
            this.ResetZeroButton.Text = "Reset Zero";
            this.ResetZeroButton.UseVisualStyleBackColor = true;
            this.ResetZeroButton.Click += new System.EventHandler(this.ResetZeroButton_Click);
            // 
            // Data2Label
            // 
            this.Data2Label.AutoSize = true;
            this.Data2Label.Location = new System.Drawing.Point(380, 120);
            this.Data2Label.Name = "Data2Label";
            this.Data2Label.Size = new System.Drawing.Size(39, 13);
            this.Data2Label.TabIndex = 48;
            this.Data2Label.Text = "Data 2";
            // 
            // WeigthSettingsGroupBox
            // 
            this.WeigthSettingsGroupBox.Controls.Add(this.NettoRadioButton);
            this.WeigthSettingsGroupBox.Controls.Add(this.GrossRadioButton);
            this.WeigthSettingsGroupBox.Enabled = false;
            this.WeigthSettingsGroupBox.Location = new System.Drawing.Point(382, 15);
            this.WeigthSettingsGroupBox.Name = "WeigthSettingsGroupBox";
            this.WeigthSettingsGroupBox.Size = new System.Drawing.Size(190, 41);
            this.WeigthSettingsGroupBox.TabIndex = 56;
            this.WeigthSettingsGroupBox.TabStop = false;
            this.WeigthSettingsGroupBox.Text = "Weight Settings for Data 1";
            // 
            // NettoRadioButton
            // 
            this.NettoRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NettoRadioButton.AutoSize = true;
            this.NettoRadioButton.Location = new System.Drawing.Point(39, 16);
            this.NettoRadioButton.Name = "NettoRadioButton";
            this.NettoRadioButton.Size = new System.Drawing.Size(42, 17);
            this.NettoRadioButton.TabIndex = 15;
            this.NettoRadioButton.Text = "Net";
            this.NettoRadioButton.UseVisualStyleBackColor = true;
            this.NettoRadioButton.CheckedChanged += new System.EventHandler(this.NettoRadioButton_CheckedChanged);
            // 
            // GrossRadioButton
            // 
            this.GrossRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GrossRadioButton.AutoSize = true;
            this.GrossRadioButton.Checked = true;
            this.GrossRadioButton.Location = new System.Drawing.Point(109, 16);
            this.GrossRadioButton.Name = "GrossRadioButton";
            this.GrossRadioButton.Size = new System.Drawing.Size(55, 17);
            this.GrossRadioButton.TabIndex = 16;
            this.GrossRadioButton.TabStop = true;
            this.GrossRadioButton.Text = "Gross ";
            this.GrossRadioButton.UseVisualStyleBackColor = true;
            this.GrossRadioButton.CheckedChanged += new System.EventHandler(this.GrossRadioButton_CheckedChanged);
            // 
            // CyclicDataType1TextBox
            // 
            this.CyclicDataType1TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.CyclicDataType1TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CyclicDataType1TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.CyclicDataType1TextBox.Location = new System.Drawing.Point(382, 76);
            this.CyclicDataType1TextBox.Name = "CyclicDataType1TextBox";
            this.CyclicDataType1TextBox.ReadOnly = true;
            this.CyclicDataType1TextBox.Size = new System.Drawing.Size(29, 36);
            this.CyclicDataType1TextBox.TabIndex = 57;
            this.CyclicDataType1TextBox.TabStop = false;
            this.CyclicDataType1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CyclicDataType2TextBox
            // 
            this.CyclicDataType2TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.CyclicDataType2TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CyclicDataType2TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.CyclicDataType2TextBox.Location = new System.Drawing.Point(382, 136);
            this.CyclicDataType2TextBox.Name = "CyclicDataType2TextBox";
            this.CyclicDataType2TextBox.ReadOnly = true;
            this.CyclicDataType2TextBox.Size = new System.Drawing.Size(29, 36);
            this.CyclicDataType2TextBox.TabIndex = 58;
            this.CyclicDataType2TextBox.TabStop = false;
            this.CyclicDataType2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Output0Label
            // 
            this.Output0Label.AutoSize = true;
            this.Output0Label.Location = new System.Drawing.Point(380, 242);
            this.Output0Label.Name = "Output0Label";
            this.Output0Label.Size = new System.Drawing.Size(33, 13);
            this.Output0Label.TabIndex = 61;
            this.Output0Label.Text = "Out 0";
            // 
            // Output0TextBox
            // 
            this.Output0TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.Output0TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Output0TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.Output0TextBox.Location = new System.Drawing.Point(382, 258);
            this.Output0TextBox.Name = "Output0TextBox";
            this.Output0TextBox.ReadOnly = true;
            this.Output0TextBox.Size = new System.Drawing.Size(29, 36);
            this.Output0TextBox.TabIndex = 62;
            this.Output0TextBox.TabStop = false;
            this.Output0TextBox.Text = "0";
            this.Output0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Output1Label
            // 
            this.Output1Label.AutoSize = true;
            this.Output1Label.Location = new System.Drawing.Point(433, 242);
            this.Output1Label.Name = "Output1Label";
            this.Output1Label.Size = new System.Drawing.Size(33, 13);
            this.Output1Label.TabIndex = 65;
            this.Output1Label.Text = "Out 1";
            // 
            // Output1TextBox
            // 
            this.Output1TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.Output1TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Output1TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.Output1TextBox.Location = new System.Drawing.Point(435, 258);
            this.Output1TextBox.Name = "Output1TextBox";
            this.Output1TextBox.ReadOnly = true;
            this.Output1TextBox.Size = new System.Drawing.Size(29, 36);
            this.Output1TextBox.TabIndex = 64;
            this.Output1TextBox.TabStop = false;
            this.Output1TextBox.Text = "0";
            this.Output1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Output3Label
            // 
            this.Output3Label.AutoSize = true;
            this.Output3Label.Location = new System.Drawing.Point(540, 242);
            this.Output3Label.Name = "Output3Label";
            this.Output3Label.Size = new System.Drawing.Size(33, 13);
            this.Output3Label.TabIndex = 69;
            this.Output3Label.Text = "Out 3";
            this.Output3Label.Visible = false;
            // 
            // Output3TextBox
            // 
            this.Output3TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.Output3TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Output3TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.Output3TextBox.Location = new System.Drawing.Point(542, 258);
            this.Output3TextBox.Name = "Output3TextBox";
            this.Output3TextBox.ReadOnly = true;
            this.Output3TextBox.Size = new System.Drawing.Size(29, 36);
            this.Output3TextBox.TabIndex = 68;
            this.Output3TextBox.TabStop = false;
            this.Output3TextBox.Text = "0";
            this.Output3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Output3TextBox.Visible = false;
            // 
            // Output2Label
            // 
            this.Output2Label.AutoSize = true;
            this.Output2Label.Location = new System.Drawing.Point(487, 242);
            this.Output2Label.Name = "Output2Label";
            this.Output2Label.Size = new System.Drawing.Size(33, 13);
            this.Output2Label.TabIndex = 66;
            this.Output2Label.Text = "Out 2";
            // 
            // Output2TextBox
            // 
            this.Output2TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.Output2TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Output2TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.Output2TextBox.Location = new System.Drawing.Point(489, 258);
            this.Output2TextBox.Name = "Output2TextBox";
            this.Output2TextBox.ReadOnly = true;
            this.Output2TextBox.Size = new System.Drawing.Size(29, 36);
            this.Output2TextBox.TabIndex = 67;
            this.Output2TextBox.TabStop = false;
            this.Output2TextBox.Text = "0";
            this.Output2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SignalStableTextBox
            // 
            this.SignalStableTextBox.BackColor = System.Drawing.Color.Red;
            this.SignalStableTextBox.Font = new System.Drawing.Font("Lucida Console", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignalStableTextBox.Location = new System.Drawing.Point(505, 193);
            this.SignalStableTextBox.Name = "SignalStableTextBox";
            this.SignalStableTextBox.ReadOnly = true;
            this.SignalStableTextBox.Size = new System.Drawing.Size(31, 31);
            this.SignalStableTextBox.TabIndex = 71;
            this.SignalStableTextBox.TabStop = false;
            this.SignalStableTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // SignalStableLable
            // 
            this.SignalStableLable.AutoSize = true;
            this.SignalStableLable.Location = new System.Drawing.Point(385, 200);
            this.SignalStableLable.Name = "SignalStableLable";
            this.SignalStableLable.Size = new System.Drawing.Size(117, 13);
            this.SignalStableLable.TabIndex = 70;
            this.SignalStableLable.Text = "No motion when green:";
            // 
            // ZeroSetLabel
            // 
            this.ZeroSetLabel.AutoSize = true;
            this.ZeroSetLabel.Location = new System.Drawing.Point(435, 313);
            this.ZeroSetLabel.Name = "ZeroSetLabel";
            this.ZeroSetLabel.Size = new System.Drawing.Size(31, 13);
            this.ZeroSetLabel.TabIndex = 75;
            this.ZeroSetLabel.Text = "> 0 <";
            // 
            // ZeroSetTextBox
            // 
            this.ZeroSetTextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.ZeroSetTextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZeroSetTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.ZeroSetTextBox.Location = new System.Drawing.Point(435, 329);
            this.ZeroSetTextBox.Name = "ZeroSetTextBox";
            this.ZeroSetTextBox.ReadOnly = true;
            this.ZeroSetTextBox.Size = new System.Drawing.Size(29, 36);
            this.ZeroSetTextBox.TabIndex = 74;
            this.ZeroSetTextBox.TabStop = false;
            this.ZeroSetTextBox.Text = "0";
            this.ZeroSetTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TareSetLabel
            // 
            this.TareSetLabel.AutoSize = true;
            this.TareSetLabel.Location = new System.Drawing.Point(379, 313);
            this.TareSetLabel.Name = "TareSetLabel";
            this.TareSetLabel.Size = new System.Drawing.Size(35, 13);
            this.TareSetLabel.TabIndex = 72;
            this.TareSetLabel.Text = "Tared";
            // 
            // TareSetTextBox
            // 
            this.TareSetTextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.TareSetTextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TareSetTextBox.ForeColor = System.Drawing.Color.Yellow;
            this.TareSetTextBox.Location = new System.Drawing.Point(382, 329);
            this.TareSetTextBox.Name = "TareSetTextBox";
            this.TareSetTextBox.ReadOnly = true;
            this.TareSetTextBox.Size = new System.Drawing.Size(29, 36);
            this.TareSetTextBox.TabIndex = 73;
            this.TareSetTextBox.TabStop = false;
            this.TareSetTextBox.Text = "0";
            this.TareSetTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ReadInputDataTimer
            // 
            this.ReadInputDataTimer.Interval = 10;
            this.ReadInputDataTimer.Tick += new System.EventHandler(this.ReadInputDataTimer_Tick);
            // 
            // ResetShortCmd
            // 
            this.ResetShortCmd.Interval = 200;
            this.ResetShortCmd.Tick += new System.EventHandler(this.ResetShortCmd_Tick);
            // 
            // Input1Label
            // 
            this.Input1Label.AutoSize = true;
            this.Input1Label.Location = new System.Drawing.Point(545, 313);
            this.Input1Label.Name = "Input1Label";
            this.Input1Label.Size = new System.Drawing.Size(25, 13);
            this.Input1Label.TabIndex = 79;
            this.Input1Label.Text = "In 1";
            this.Input1Label.Visible = false;
            // 
            // Input1TextBox
            // 
            this.Input1TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.Input1TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Input1TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.Input1TextBox.Location = new System.Drawing.Point(542, 329);
            this.Input1TextBox.Name = "Input1TextBox";
            this.Input1TextBox.ReadOnly = true;
            this.Input1TextBox.Size = new System.Drawing.Size(29, 36);
            this.Input1TextBox.TabIndex = 78;
            this.Input1TextBox.TabStop = false;
            this.Input1TextBox.Text = "0";
            this.Input1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Input1TextBox.Visible = false;
            // 
            // Input0Label
            // 
            this.Input0Label.AutoSize = true;
            this.Input0Label.Location = new System.Drawing.Point(491, 313);
            this.Input0Label.Name = "Input0Label";
            this.Input0Label.Size = new System.Drawing.Size(25, 13);
            this.Input0Label.TabIndex = 76;
            this.Input0Label.Text = "In 0";
            this.Input0Label.Visible = false;
            // 
            // Input0TextBox
            // 
            this.Input0TextBox.BackColor = System.Drawing.SystemColors.InfoText;
            this.Input0TextBox.Font = new System.Drawing.Font("Lucida Console", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Input0TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.Input0TextBox.Location = new System.Drawing.Point(489, 329);
            this.Input0TextBox.Name = "Input0TextBox";
            this.Input0TextBox.ReadOnly = true;
            this.Input0TextBox.Size = new System.Drawing.Size(29, 36);
            this.Input0TextBox.TabIndex = 77;
            this.Input0TextBox.TabStop = false;
            this.Input0TextBox.Text = "0";
            this.Input0TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Input0TextBox.Visible = false;
            // 
            // Data2TypeListView
            // 
            this.Data2TypeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.data2TypeColumnHeaderCommandGroup});
            this.Data2TypeListView.FullRowSelect = true;
            this.Data2TypeListView.GridLines = true;
            this.Data2TypeListView.HideSelection = false;
            this.Data2TypeListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("Gross Weight"),
            new System.Windows.Forms.ListViewItem("Net Weight"),
            new System.Windows.Forms.ListViewItem("Tare Weight"),
            new System.Windows.Forms.ListViewItem("Average Weight        "),
            new System.Windows.Forms.ListViewItem("Dosed Weight")});
            this.Data2TypeListView.Location = new System.Drawing.Point(214, 371);
            this.Data2TypeListView.MultiSelect = false;
            this.Data2TypeListView.Name = "Data2TypeListView";
            this.Data2TypeListView.Scrollable = false;
            this.Data2TypeListView.Size = new System.Drawing.Size(119, 125);
            this.Data2TypeListView.TabIndex = 80;
            this.Data2TypeListView.UseCompatibleStateImageBehavior = false;
            this.Data2TypeListView.View = System.Windows.Forms.View.Details;
            this.Data2TypeListView.Visible = false;
            this.Data2TypeListView.SelectedIndexChanged += new System.EventHandler(this.Data2TypeListView_SelectedIndexChanged);
            // 
            // data2TypeColumnHeaderCommandGroup
            // 
            this.data2TypeColumnHeaderCommandGroup.Text = "Data 2 Type   ";
            this.data2TypeColumnHeaderCommandGroup.Width = 110;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 378);
            this.Controls.Add(this.Data2TypeListView);
            this.Controls.Add(this.Input1Label);
            this.Controls.Add(this.Input1TextBox);
            this.Controls.Add(this.Input0Label);
            this.Controls.Add(this.Input0TextBox);
            this.Controls.Add(this.ZeroSetLabel);
            this.Controls.Add(this.ZeroSetTextBox);
            this.Controls.Add(this.TareSetLabel);
            this.Controls.Add(this.TareSetTextBox);
            this.Controls.Add(this.SignalStableTextBox);
            this.Controls.Add(this.SignalStableLable);
            this.Controls.Add(this.Output3Label);
            this.Controls.Add(this.Output3TextBox);
            this.Controls.Add(this.Output2Label);
            this.Controls.Add(this.Output2TextBox);
            this.Controls.Add(this.Output1Label);
            this.Controls.Add(this.Output1TextBox);
            this.Controls.Add(this.Output0Label);
            this.Controls.Add(this.Output0TextBox);
            this.Controls.Add(this.CyclicDataType2TextBox);
            this.Controls.Add(this.CyclicDataType1TextBox);
            this.Controls.Add(this.WeigthSettingsGroupBox);
            this.Controls.Add(this.Data2Label);
            this.Controls.Add(this.ResetZeroButton);
            this.Controls.Add(this.ResetTareButton);
            this.Controls.Add(this.ModulesGroupBox);
            this.Controls.Add(this.SetZeroButton);
            this.Controls.Add(this.SetTareButton);
            this.Controls.Add(this.CommandsCyclicButton);
            this.Controls.Add(this.ServiceCommandsButton);
            this.Controls.Add(this.CommandsAcyclicButton);
            this.Controls.Add(this.CyclicData2TextBox);
            this.Controls.Add(this.Data1Label);
            this.Controls.Add(this.CyclicData1TextBox);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.CommunicationGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EtherCAT Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.CommunicationGroupBox.ResumeLayout(false);
            this.CommunicationGroupBox.PerformLayout();
            this.ModulesGroupBox.ResumeLayout(false);
            this.WeigthSettingsGroupBox.ResumeLayout(false);
            this.WeigthSettingsGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ConnectDeviceButton;
        private System.Windows.Forms.GroupBox CommunicationGroupBox;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.TextBox SocketConnectedTextBox;
        private System.Windows.Forms.Label SocketConnectedLabel;
        private System.Windows.Forms.TextBox CyclicData1TextBox;
        private System.Windows.Forms.TextBox DeviceNameText;
        private System.Windows.Forms.Label DeviceNameLabel;
        private System.Windows.Forms.Label Data1Label;
        private System.Windows.Forms.TextBox CyclicData2TextBox;
        private System.Windows.Forms.Button CommandsAcyclicButton;
        private System.Windows.Forms.Button ServiceCommandsButton;
        private System.Windows.Forms.Button CommandsCyclicButton;
        private System.Windows.Forms.Button SetTareButton;
        private System.Windows.Forms.Button SetZeroButton;
        private System.Windows.Forms.GroupBox ModulesGroupBox;
        private System.Windows.Forms.ListView ModulesListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button ResetTareButton;
        private System.Windows.Forms.Button ResetZeroButton;
        private System.Windows.Forms.Label Data2Label;
        private System.Windows.Forms.GroupBox WeigthSettingsGroupBox;
        private System.Windows.Forms.RadioButton NettoRadioButton;
        private System.Windows.Forms.RadioButton GrossRadioButton;
        private System.Windows.Forms.TextBox CyclicDataType1TextBox;
        private System.Windows.Forms.TextBox CyclicDataType2TextBox;
        private System.Windows.Forms.Label Output0Label;
        private System.Windows.Forms.TextBox Output0TextBox;
        private System.Windows.Forms.Label Output1Label;
        private System.Windows.Forms.TextBox Output1TextBox;
        private System.Windows.Forms.Label Output3Label;
        private System.Windows.Forms.TextBox Output3TextBox;
        private System.Windows.Forms.Label Output2Label;
        private System.Windows.Forms.TextBox Output2TextBox;
        private System.Windows.Forms.TextBox SignalStableTextBox;
        private System.Windows.Forms.Label SignalStableLable;
        private System.Windows.Forms.Label ZeroSetLabel;
        private System.Windows.Forms.TextBox ZeroSetTextBox;
        private System.Windows.Forms.Label TareSetLabel;
        private System.Windows.Forms.TextBox TareSetTextBox;
        private System.Windows.Forms.Timer ReadInputDataTimer;
        private System.Windows.Forms.Timer ResetShortCmd;
        private System.Windows.Forms.Label Input1Label;
        private System.Windows.Forms.TextBox Input1TextBox;
        private System.Windows.Forms.Label Input0Label;
        private System.Windows.Forms.TextBox Input0TextBox;
        private System.Windows.Forms.ListView Data2TypeListView;
        private System.Windows.Forms.ColumnHeader data2TypeColumnHeaderCommandGroup;
        private System.Windows.Forms.TextBox DeviceAddressText;
        private System.Windows.Forms.Label DeviceAddressLabel;
    }
}
