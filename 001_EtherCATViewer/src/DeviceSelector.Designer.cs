namespace EtherCAT_Viewer
{
    partial class DeviceSelector
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSelector));
            this.ExitButton = new System.Windows.Forms.Button();
            this.FoundNetworksGroupBox = new System.Windows.Forms.GroupBox();
            this.SelectNetworkButton = new System.Windows.Forms.Button();
            this.FoundNetworksListView = new System.Windows.Forms.ListView();
            this.NameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.DescribtionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.FoundDevicesGroupBox = new System.Windows.Forms.GroupBox();
            this.DeviceNameText = new System.Windows.Forms.TextBox();
            this.DeviceNameLabel = new System.Windows.Forms.Label();
            this.FoundDevicesListView = new System.Windows.Forms.ListView();
            this.devicesColumnHeaderIndex = new System.Windows.Forms.ColumnHeader();
            this.devicesColumnHeaderDeviceName = new System.Windows.Forms.ColumnHeader();
            this.devicesColumnHeaderId = new System.Windows.Forms.ColumnHeader();
            this.devicesColumnHeaderVersion = new System.Windows.Forms.ColumnHeader();
            this.devicesColumnHeaderAddress = new System.Windows.Forms.ColumnHeader();
            this.devicesColumnHeaderUniqueId = new System.Windows.Forms.ColumnHeader();
            this.CancelButt = new System.Windows.Forms.Button();
            this.FoundNetworksGroupBox.SuspendLayout();
            this.FoundDevicesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExitButton
            // 
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ExitButton.Location = new System.Drawing.Point(354, 424);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(111, 23);
            this.ExitButton.TabIndex = 8;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // FoundNetworksGroupBox
            // 
            this.FoundNetworksGroupBox.Controls.Add(this.SelectNetworkButton);
            this.FoundNetworksGroupBox.Controls.Add(this.FoundNetworksListView);
            this.FoundNetworksGroupBox.Location = new System.Drawing.Point(16, 12);
            this.FoundNetworksGroupBox.Name = "FoundNetworksGroupBox";
            this.FoundNetworksGroupBox.Size = new System.Drawing.Size(468, 149);
            this.FoundNetworksGroupBox.TabIndex = 9;
            this.FoundNetworksGroupBox.TabStop = false;
            this.FoundNetworksGroupBox.Text = "Found Networks";
            // 
            // SelectNetworkButton
            // 
            this.SelectNetworkButton.Enabled = false;
            this.SelectNetworkButton.Location = new System.Drawing.Point(177, 115);
            this.SelectNetworkButton.Name = "SelectNetworkButton";
            this.SelectNetworkButton.Size = new System.Drawing.Size(111, 23);
            this.SelectNetworkButton.TabIndex = 10;
            this.SelectNetworkButton.Text = "Select Network";
            this.SelectNetworkButton.UseVisualStyleBackColor = true;
            this.SelectNetworkButton.Click += new System.EventHandler(this.SelectNetworkButton_Click);
            // 
            // FoundNetworksListView
            // 
            this.FoundNetworksListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameColumnHeader,
            this.DescribtionColumnHeader});
            this.FoundNetworksListView.FullRowSelect = true;
            this.FoundNetworksListView.GridLines = true;
            this.FoundNetworksListView.HideSelection = false;
            this.FoundNetworksListView.Location = new System.Drawing.Point(15, 19);
            this.FoundNetworksListView.MultiSelect = false;
            this.FoundNetworksListView.Name = "FoundNetworksListView";
            this.FoundNetworksListView.Size = new System.Drawing.Size(437, 83);
            this.FoundNetworksListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.FoundNetworksListView.TabIndex = 0;
            this.FoundNetworksListView.UseCompatibleStateImageBehavior = false;
            this.FoundNetworksListView.View = System.Windows.Forms.View.Details;
            this.FoundNetworksListView.SelectedIndexChanged += new System.EventHandler(this.NetworksListView_SelectedIndexChanged);
            this.FoundNetworksListView.DoubleClick += new System.EventHandler(this.FoundNetworksListView_DoubleClick);
            // 
            // NameColumnHeader
            // 
            this.NameColumnHeader.Text = "Name                          ";
            this.NameColumnHeader.Width = 119;
            // 
            // DescribtionColumnHeader
            // 
            this.DescribtionColumnHeader.Text = "Describtion";
            this.DescribtionColumnHeader.Width = 290;
            // 
            // FoundDevicesGroupBox
            // 
            this.FoundDevicesGroupBox.Controls.Add(this.DeviceNameText);
            this.FoundDevicesGroupBox.Controls.Add(this.DeviceNameLabel);
            this.FoundDevicesGroupBox.Controls.Add(this.FoundDevicesListView);
            this.FoundDevicesGroupBox.Location = new System.Drawing.Point(16, 200);
            this.FoundDevicesGroupBox.Name = "FoundDevicesGroupBox";
            this.FoundDevicesGroupBox.Size = new System.Drawing.Size(468, 203);
            this.FoundDevicesGroupBox.TabIndex = 10;
            this.FoundDevicesGroupBox.TabStop = false;
            this.FoundDevicesGroupBox.Text = "Found Devices";
            // 
            // DeviceNameText
            // 
            this.DeviceNameText.Location = new System.Drawing.Point(237, 169);
            this.DeviceNameText.Name = "DeviceNameText";
            this.DeviceNameText.ReadOnly = true;
            this.DeviceNameText.Size = new System.Drawing.Size(84, 20);
            this.DeviceNameText.TabIndex = 24;
            this.DeviceNameText.Tag = "16";
            this.DeviceNameText.Text = "None";
            this.DeviceNameText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DeviceNameLabel
            // 
            this.DeviceNameLabel.AutoSize = true;
            this.DeviceNameLabel.Location = new System.Drawing.Point(142, 172);
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            this.DeviceNameLabel.Size = new System.Drawing.Size(89, 13);
            this.DeviceNameLabel.TabIndex = 23;
            this.DeviceNameLabel.Text = "Selected Device:";
            // 
            // FoundDevicesListView
            // 
            this.FoundDevicesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.devicesColumnHeaderIndex,
            this.devicesColumnHeaderDeviceName,
            this.devicesColumnHeaderId,
            this.devicesColumnHeaderVersion,
            this.devicesColumnHeaderAddress,
            this.devicesColumnHeaderUniqueId});
            this.FoundDevicesListView.FullRowSelect = true;
            this.FoundDevicesListView.GridLines = true;
            this.FoundDevicesListView.HideSelection = false;
            this.FoundDevicesListView.Location = new System.Drawing.Point(15, 20);
            this.FoundDevicesListView.MultiSelect = false;
            this.FoundDevicesListView.Name = "FoundDevicesListView";
            this.FoundDevicesListView.Size = new System.Drawing.Size(437, 138);
            this.FoundDevicesListView.TabIndex = 0;
            this.FoundDevicesListView.UseCompatibleStateImageBehavior = false;
            this.FoundDevicesListView.View = System.Windows.Forms.View.Details;
            this.FoundDevicesListView.SelectedIndexChanged += new System.EventHandler(this.FoundDevicesListView_SelectedIndexChanged);
            this.FoundDevicesListView.DoubleClick += new System.EventHandler(this.FoundDevicesListView_DoubleClick);
            // 
            // devicesColumnHeaderIndex
            // 
            this.devicesColumnHeaderIndex.Text = "Index";
            this.devicesColumnHeaderIndex.Width = 41;
            // 
            // devicesColumnHeaderDeviceName
            // 
            this.devicesColumnHeaderDeviceName.Text = "   Device Name   ";
            this.devicesColumnHeaderDeviceName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.devicesColumnHeaderDeviceName.Width = 82;
            // 
            // devicesColumnHeaderId
            // 
            this.devicesColumnHeaderId.Text = "   Device Id   ";
            this.devicesColumnHeaderId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.devicesColumnHeaderId.Width = 61;
            // 
            // devicesColumnHeaderVersion
            // 
            this.devicesColumnHeaderVersion.Text = "   Version   ";
            this.devicesColumnHeaderVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.devicesColumnHeaderVersion.Width = 69;
            // 
            // devicesColumnHeaderAddress
            // 
            this.devicesColumnHeaderAddress.Text = "   Address   ";
            this.devicesColumnHeaderAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.devicesColumnHeaderAddress.Width = 95;
            // 
            // devicesColumnHeaderUniqueId
            // 
            this.devicesColumnHeaderUniqueId.Text = " Unique Id ";
            this.devicesColumnHeaderUniqueId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CancelButt
            // 
            this.CancelButt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButt.Location = new System.Drawing.Point(31, 424);
            this.CancelButt.Name = "CancelButt";
            this.CancelButt.Size = new System.Drawing.Size(111, 23);
            this.CancelButt.TabIndex = 11;
            this.CancelButt.Text = "Cancel";
            this.CancelButt.UseVisualStyleBackColor = true;
            this.CancelButt.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // DeviceSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 459);
            this.Controls.Add(this.CancelButt);
            this.Controls.Add(this.FoundDevicesGroupBox);
            this.Controls.Add(this.FoundNetworksGroupBox);
            this.Controls.Add(this.ExitButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeviceSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Device";
            this.Load += new System.EventHandler(this.DeviceSelector_Load);
            this.FoundNetworksGroupBox.ResumeLayout(false);
            this.FoundDevicesGroupBox.ResumeLayout(false);
            this.FoundDevicesGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.GroupBox FoundNetworksGroupBox;
        private System.Windows.Forms.ListView FoundNetworksListView;
        private System.Windows.Forms.ColumnHeader DescribtionColumnHeader;
        private System.Windows.Forms.ColumnHeader NameColumnHeader;
        private System.Windows.Forms.Button SelectNetworkButton;
        private System.Windows.Forms.GroupBox FoundDevicesGroupBox;
        private System.Windows.Forms.ListView FoundDevicesListView;
        private System.Windows.Forms.ColumnHeader devicesColumnHeaderIndex;
        private System.Windows.Forms.ColumnHeader devicesColumnHeaderDeviceName;
        private System.Windows.Forms.ColumnHeader devicesColumnHeaderId;
        private System.Windows.Forms.ColumnHeader devicesColumnHeaderVersion;
        private System.Windows.Forms.ColumnHeader devicesColumnHeaderAddress;
        private System.Windows.Forms.Button CancelButt;
        private System.Windows.Forms.TextBox DeviceNameText;
        private System.Windows.Forms.Label DeviceNameLabel;
        private System.Windows.Forms.ColumnHeader devicesColumnHeaderUniqueId;
    }
}
