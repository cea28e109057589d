namespace EtherCAT_Viewer
{
    partial class CalibrationDialogCyc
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrationDialogCyc));
            this.StatusGroupBox = new System.Windows.Forms.GroupBox();
            this.SignalStableTextBox = new System.Windows.Forms.TextBox();
            this.SignalStableLable = new System.Windows.Forms.Label();
            this.GrossTextBox = new System.Windows.Forms.TextBox();
            this.GetGrossLabel = new System.Windows.Forms.Label();
            this.FilterAndMotionGroupBox = new System.Windows.Forms.GroupBox();
            this.FilterValueLabel2 = new System.Windows.Forms.Label();
            this.FilterModeLabel = new System.Windows.Forms.Label();
            this.FilterModeComboBox = new System.Windows.Forms.ComboBox();
            this.FilterValueComboBox = new System.Windows.Forms.ComboBox();
            this.FilterValueLabel1 = new System.Windows.Forms.Label();
            this.SaveSettingsButton = new System.Windows.Forms.Button();
            this.WriteSettingsButton = new System.Windows.Forms.Button();
            this.NoMotionTimeLabel = new System.Windows.Forms.Label();
            this.NoMotionTimeTextBox = new System.Windows.Forms.TextBox();
            this.NoMotionRangeLabel = new System.Windows.Forms.Label();
            this.NoMotionRangeTextBox = new System.Windows.Forms.TextBox();
            this.GainGroupBox = new System.Windows.Forms.GroupBox();
            this.MinGainZeroComboBox = new System.Windows.Forms.ComboBox();
            this.MinDiffLabel = new System.Windows.Forms.Label();
            this.CalibrateGainButton = new System.Windows.Forms.Button();
            this.WaitWritingTextBox = new System.Windows.Forms.TextBox();
            this.CalibrateZeroButton = new System.Windows.Forms.Button();
            this.GainValueLabel = new System.Windows.Forms.Label();
            this.GainValueTextBox = new System.Windows.Forms.TextBox();
            this.SaveCalibrationButton = new System.Windows.Forms.Button();
            this.ExitButton = new System.Windows.Forms.Button();
            this.ShowReadingsTimer = new System.Windows.Forms.Timer(this.components);
            this.TacTextBox = new System.Windows.Forms.TextBox();
            this.TacLabel = new System.Windows.Forms.Label();
            this.TACGroupBox = new System.Windows.Forms.GroupBox();
            this.WaitInitReadyTimer = new System.Windows.Forms.Timer(this.components);
            this.CalibrationParametersGroupBox = new System.Windows.Forms.GroupBox();
            this.ZM_TextBox = new System.Windows.Forms.TextBox();
            this.ZM_Label = new System.Windows.Forms.Label();
            this.ZN_ComboBox = new System.Windows.Forms.ComboBox();
            this.ZN_Label = new System.Windows.Forms.Label();
            this.FT_ComboBox = new System.Windows.Forms.ComboBox();
            this.FT_Label = new System.Windows.Forms.Label();
            this.AZ_TextBox = new System.Windows.Forms.TextBox();
            this.AZ_Label = new System.Windows.Forms.Label();
            this.WriteCalibrationButton = new System.Windows.Forms.Button();
            this.TM_TextBox = new System.Windows.Forms.TextBox();
            this.ZI_TextBox = new System.Windows.Forms.TextBox();
            this.TN_ComboBox = new System.Windows.Forms.ComboBox();
            this.TN_Label = new System.Windows.Forms.Label();
            this.TM_Label = new System.Windows.Forms.Label();
            this.ZT_TextBox = new System.Windows.Forms.TextBox();
            this.ZT_Label = new System.Windows.Forms.Label();
            this.ZR_TextBox = new System.Windows.Forms.TextBox();
            this.ZR_Label = new System.Windows.Forms.Label();
            this.ZI_Label = new System.Windows.Forms.Label();
            this.CM2_TextBox = new System.Windows.Forms.TextBox();
            this.CM2_Label = new System.Windows.Forms.Label();
            this.CM3_TextBox = new System.Windows.Forms.TextBox();
            this.CM3_Label = new System.Windows.Forms.Label();
            this.CM1_TextBox = new System.Windows.Forms.TextBox();
            this.CM1_Label = new System.Windows.Forms.Label();
            this.CI_TextBox = new System.Windows.Forms.TextBox();
            this.CI_Label = new System.Windows.Forms.Label();
            this.MR_ComboBox = new System.Windows.Forms.ComboBox();
            this.MR_Label = new System.Windows.Forms.Label();
            this.DS_ComboBox = new System.Windows.Forms.ComboBox();
            this.DS_Label = new System.Windows.Forms.Label();
            this.DP_ComboBox = new System.Windows.Forms.ComboBox();
            this.DP_Label = new System.Windows.Forms.Label();
            this.AG2_TextBox = new System.Windows.Forms.TextBox();
            this.AG2_Label = new System.Windows.Forms.Label();
            this.AG1_TextBox = new System.Windows.Forms.TextBox();
            this.AG1_Label = new System.Windows.Forms.Label();
            this.UseScaledCalibRadioButton = new System.Windows.Forms.RadioButton();
            this.UseParameterCalibRadioButton = new System.Windows.Forms.RadioButton();
            this.DelaySendingNextImpReadPacketTimer = new System.Windows.Forms.Timer(this.components);
            this.DelaySendingNextImpWritePacketTimer = new System.Windows.Forms.Timer(this.components);
            this.TimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.ShowErrorTimer = new System.Windows.Forms.Timer(this.components);
            this.StatusGroupBox.SuspendLayout();
            this.FilterAndMotionGroupBox.SuspendLayout();
            this.GainGroupBox.SuspendLayout();
            this.TACGroupBox.SuspendLayout();
            this.CalibrationParametersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusGroupBox
            // 
            this.StatusGroupBox.Controls.Add(this.SignalStableTextBox);
            this.StatusGroupBox.Controls.Add(this.SignalStableLable);
            this.StatusGroupBox.Controls.Add(this.GrossTextBox);
            this.StatusGroupBox.Controls.Add(this.GetGrossLabel);
            this.StatusGroupBox.Location = new System.Drawing.Point(12, 12);
            this.StatusGroupBox.Name = "StatusGroupBox";
            this.StatusGroupBox.Size = new System.Drawing.Size(130, 98);
            this.StatusGroupBox.TabIndex = 0;
            this.StatusGroupBox.TabStop = false;
            this.StatusGroupBox.Text = "Weight Status";
            // 
            // SignalStableTextBox
            // 
            this.SignalStableTextBox.BackColor = System.Drawing.Color.Red;
            this.SignalStableTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignalStableTextBox.Location = new System.Drawing.Point(95, 64);
            this.SignalStableTextBox.Name = "SignalStableTextBox";
            this.SignalStableTextBox.ReadOnly = true;
            this.SignalStableTextBox.Size = new System.Drawing.Size(21, 21);
            this.SignalStableTextBox.TabIndex = 9;
            this.SignalStableTextBox.TabStop = false;
            this.SignalStableTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // SignalStableLable
            // 
            this.SignalStableLable.AutoSize = true;
            this.SignalStableLable.Location = new System.Drawing.Point(11, 67);
            this.SignalStableLable.Name = "SignalStableLable";
            this.SignalStableLable.Size = new System.Drawing.Size(72, 13);
            this.SignalStableLable.TabIndex = 8;
            this.SignalStableLable.Text = "Signal Stable:";
            // 
            // GrossTextBox
            // 
            this.GrossTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrossTextBox.Location = new System.Drawing.Point(51, 17);
            this.GrossTextBox.Name = "GrossTextBox";
            this.GrossTextBox.ReadOnly = true;
            this.GrossTextBox.Size = new System.Drawing.Size(65, 21);
            this.GrossTextBox.TabIndex = 3;
            this.GrossTextBox.TabStop = false;
            this.GrossTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // GetGrossLabel
            // 
            this.GetGrossLabel.AutoSize = true;
            this.GetGrossLabel.Location = new System.Drawing.Point(11, 20);
            this.GetGrossLabel.Name = "GetGrossLabel";
            this.GetGrossLabel.Size = new System.Drawing.Size(34, 13);
            this.GetGrossLabel.TabIndex = 2;
            this.GetGrossLabel.Text = "Load:";
            // 
            // FilterAndMotionGroupBox
            // 
            this.FilterAndMotionGroupBox.Controls.Add(this.FilterValueLabel2);
            this.FilterAndMotionGroupBox.Controls.Add(this.FilterModeLabel);
            this.FilterAndMotionGroupBox.Controls.Add(this.FilterModeComboBox);
            this.FilterAndMotionGroupBox.Controls.Add(this.FilterValueComboBox);
            this.FilterAndMotionGroupBox.Controls.Add(this.FilterValueLabel1);
            this.FilterAndMotionGroupBox.Controls.Add(this.SaveSettingsButton);
            this.FilterAndMotionGroupBox.Controls.Add(this.WriteSettingsButton);
            this.FilterAndMotionGroupBox.Controls.Add(this.NoMotionTimeLabel);
            this.FilterAndMotionGroupBox.Controls.Add(this.NoMotionTimeTextBox);
            this.FilterAndMotionGroupBox.Controls.Add(this.NoMotionRangeLabel);
            this.FilterAndMotionGroupBox.Controls.Add(this.NoMotionRangeTextBox);
            this.FilterAndMotionGroupBox.Location = new System.Drawing.Point(162, 12);
            this.FilterAndMotionGroupBox.Name = "FilterAndMotionGroupBox";
            this.FilterAndMotionGroupBox.Size = new System.Drawing.Size(204, 229);
            this.FilterAndMotionGroupBox.TabIndex = 1;
            this.FilterAndMotionGroupBox.TabStop = false;
            this.FilterAndMotionGroupBox.Text = "Filter and Motion";
            // 
            // FilterValueLabel2
            // 
            this.FilterValueLabel2.AutoSize = true;
            this.FilterValueLabel2.Enabled = false;
            this.FilterValueLabel2.Location = new System.Drawing.Point(11, 75);
            this.FilterValueLabel2.Name = "FilterValueLabel2";
            this.FilterValueLabel2.Size = new System.Drawing.Size(63, 13);
            this.FilterValueLabel2.TabIndex = 8;
            this.FilterValueLabel2.Text = "Cut-off (Hz):";
            // 
            // FilterModeLabel
            // 
            this.FilterModeLabel.AutoSize = true;
            this.FilterModeLabel.Enabled = false;
            this.FilterModeLabel.Location = new System.Drawing.Point(11, 22);
            this.FilterModeLabel.Name = "FilterModeLabel";
            this.FilterModeLabel.Size = new System.Drawing.Size(86, 13);
            this.FilterModeLabel.TabIndex = 6;
            this.FilterModeLabel.Text = "FM - Filter Mode:";
            // 
            // FilterModeComboBox
            // 
            this.FilterModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FilterModeComboBox.Enabled = false;
            this.FilterModeComboBox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilterModeComboBox.FormattingEnabled = true;
            this.FilterModeComboBox.Location = new System.Drawing.Point(98, 19);
            this.FilterModeComboBox.Name = "FilterModeComboBox";
            this.FilterModeComboBox.Size = new System.Drawing.Size(93, 20);
            this.FilterModeComboBox.TabIndex = 0;
            this.FilterModeComboBox.SelectedIndexChanged += new System.EventHandler(this.FilterModeComboBox_SelectedIndexChanged);
            this.FilterModeComboBox.Enter += new System.EventHandler(this.FilterModeComboBox_Enter);
            // 
            // FilterValueComboBox
            // 
            this.FilterValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FilterValueComboBox.Enabled = false;
            this.FilterValueComboBox.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilterValueComboBox.FormattingEnabled = true;
            this.FilterValueComboBox.Location = new System.Drawing.Point(98, 66);
            this.FilterValueComboBox.Name = "FilterValueComboBox";
            this.FilterValueComboBox.Size = new System.Drawing.Size(93, 20);
            this.FilterValueComboBox.TabIndex = 1;
            this.FilterValueComboBox.SelectedIndexChanged += new System.EventHandler(this.FilterValueComboBox_SelectedIndexChanged);
            this.FilterValueComboBox.Enter += new System.EventHandler(this.FilterValueComboBox_Enter);
            // 
            // FilterValueLabel1
            // 
            this.FilterValueLabel1.AutoSize = true;
            this.FilterValueLabel1.Enabled = false;
            this.FilterValueLabel1.Location = new System.Drawing.Point(11, 58);
            this.FilterValueLabel1.Name = "FilterValueLabel1";
            this.FilterValueLabel1.Size = new System.Drawing.Size(80, 13);
            this.FilterValueLabel1.TabIndex = 7;
            this.FilterValueLabel1.Text = "FL - Filter Value";
            // 
            // SaveSettingsButton
            // 
            this.SaveSettingsButton.Enabled = false;
            this.SaveSettingsButton.Location = new System.Drawing.Point(115, 193);
            this.SaveSettingsButton.Name = "SaveSettingsButton";
            this.SaveSettingsButton.Size = new System.Drawing.Size(77, 23);
            this.SaveSettingsButton.TabIndex = 5;
            this.SaveSettingsButton.Text = "Save All";
            this.SaveSettingsButton.UseVisualStyleBackColor = true;
            this.SaveSettingsButton.Click += new System.EventHandler(this.SaveSettingsButton_Click);
            this.SaveSettingsButton.Enter += new System.EventHandler(this.WriteSettingsButton_Enter);
            // 
            // WriteSettingsButton
            // 
            this.WriteSettingsButton.Enabled = false;
            this.WriteSettingsButton.Location = new System.Drawing.Point(14, 193);
            this.WriteSettingsButton.Name = "WriteSettingsButton";
            this.WriteSettingsButton.Size = new System.Drawing.Size(77, 23);
            this.WriteSettingsButton.TabIndex = 4;
            this.WriteSettingsButton.Text = "Write All";
            this.WriteSettingsButton.UseVisualStyleBackColor = true;
            this.WriteSettingsButton.Click += new System.EventHandler(this.WriteSettingsButton_Click);
            this.WriteSettingsButton.Enter += new System.EventHandler(this.WriteSettingsButton_Enter);
            // 
            // NoMotionTimeLabel
            // 
            this.NoMotionTimeLabel.AutoSize = true;
            this.NoMotionTimeLabel.Enabled = false;
            this.NoMotionTimeLabel.Location = new System.Drawing.Point(11, 151);
            this.NoMotionTimeLabel.Name = "NoMotionTimeLabel";
            this.NoMotionTimeLabel.Size = new System.Drawing.Size(131, 13);
            this.NoMotionTimeLabel.TabIndex = 10;
            this.NoMotionTimeLabel.Text = "NT - No Motion Time (ms):";
            // 
            // NoMotionTimeTextBox
            // 
            this.NoMotionTimeTextBox.Enabled = false;
            this.NoMotionTimeTextBox.Location = new System.Drawing.Point(144, 148);
            this.NoMotionTimeTextBox.Name = "NoMotionTimeTextBox";
            this.NoMotionTimeTextBox.Size = new System.Drawing.Size(47, 20);
            this.NoMotionTimeTextBox.TabIndex = 3;
            this.NoMotionTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NoMotionTimeTextBox.TextChanged += new System.EventHandler(this.NoMotionTimeTextBox_TextChanged);
            this.NoMotionTimeTextBox.Enter += new System.EventHandler(this.SettingsTextBox_Enter);
            this.NoMotionTimeTextBox.Leave += new System.EventHandler(this.NoMotionTimeTextBox_Leave);
            // 
            // NoMotionRangeLabel
            // 
            this.NoMotionRangeLabel.AutoSize = true;
            this.NoMotionRangeLabel.Enabled = false;
            this.NoMotionRangeLabel.Location = new System.Drawing.Point(11, 115);
            this.NoMotionRangeLabel.Name = "NoMotionRangeLabel";
            this.NoMotionRangeLabel.Size = new System.Drawing.Size(119, 13);
            this.NoMotionRangeLabel.TabIndex = 9;
            this.NoMotionRangeLabel.Text = "NR - No Motion Range:";
            // 
            // NoMotionRangeTextBox
            // 
            this.NoMotionRangeTextBox.Enabled = false;
            this.NoMotionRangeTextBox.Location = new System.Drawing.Point(144, 112);
            this.NoMotionRangeTextBox.Name = "NoMotionRangeTextBox";
            this.NoMotionRangeTextBox.Size = new System.Drawing.Size(47, 20);
            this.NoMotionRangeTextBox.TabIndex = 2;
            this.NoMotionRangeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NoMotionRangeTextBox.TextChanged += new System.EventHandler(this.NoMotionRangeTextBox_TextChanged);
            this.NoMotionRangeTextBox.Enter += new System.EventHandler(this.SettingsTextBox_Enter);
            this.NoMotionRangeTextBox.Leave += new System.EventHandler(this.NoMotionRangeTextBox_Leave);
            // 
            // GainGroupBox
            // 
            this.GainGroupBox.Controls.Add(this.MinGainZeroComboBox);
            this.GainGroupBox.Controls.Add(this.MinDiffLabel);
            this.GainGroupBox.Controls.Add(this.CalibrateGainButton);
            this.GainGroupBox.Controls.Add(this.WaitWritingTextBox);
            this.GainGroupBox.Controls.Add(this.CalibrateZeroButton);
            this.GainGroupBox.Controls.Add(this.GainValueLabel);
            this.GainGroupBox.Controls.Add(this.GainValueTextBox);
            this.GainGroupBox.Location = new System.Drawing.Point(12, 304);
            this.GainGroupBox.Name = "GainGroupBox";
            this.GainGroupBox.Size = new System.Drawing.Size(354, 161);
            this.GainGroupBox.TabIndex = 2;
            this.GainGroupBox.TabStop = false;
            this.GainGroupBox.Text = "Calibrate Scale by Load";
            // 
            // MinGainZeroComboBox
            // 
            this.MinGainZeroComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MinGainZeroComboBox.Enabled = false;
            this.MinGainZeroComboBox.FormattingEnabled = true;
            this.MinGainZeroComboBox.Items.AddRange(new object[] {
            "1%",
            "2%",
            "3%",
            "4%",
            "5%"});
            this.MinGainZeroComboBox.Location = new System.Drawing.Point(136, 56);
            this.MinGainZeroComboBox.Name = "MinGainZeroComboBox";
            this.MinGainZeroComboBox.Size = new System.Drawing.Size(47, 21);
            this.MinGainZeroComboBox.TabIndex = 4;
            this.MinGainZeroComboBox.SelectedIndexChanged += new System.EventHandler(this.MinGainZeroComboBox_SelectedIndexChanged);
            // 
            // MinDiffLabel
            // 
            this.MinDiffLabel.AutoSize = true;
            this.MinDiffLabel.Enabled = false;
            this.MinDiffLabel.Location = new System.Drawing.Point(11, 59);
            this.MinDiffLabel.Name = "MinDiffLabel";
            this.MinDiffLabel.Size = new System.Drawing.Size(119, 13);
            this.MinDiffLabel.TabIndex = 6;
            this.MinDiffLabel.Text = "Min. Span - Zero Value:";
            // 
            // CalibrateGainButton
            // 
            this.CalibrateGainButton.Enabled = false;
            this.CalibrateGainButton.Location = new System.Drawing.Point(204, 55);
            this.CalibrateGainButton.Name = "CalibrateGainButton";
            this.CalibrateGainButton.Size = new System.Drawing.Size(136, 23);
            this.CalibrateGainButton.TabIndex = 1;
            this.CalibrateGainButton.Text = "CG - Calibrate Span";
            this.CalibrateGainButton.UseVisualStyleBackColor = true;
            this.CalibrateGainButton.Click += new System.EventHandler(this.CalibrateGainButton_Click);
            this.CalibrateGainButton.Enter += new System.EventHandler(this.CalibrateGainButton_Enter);
            // 
            // WaitWritingTextBox
            // 
            this.WaitWritingTextBox.BackColor = System.Drawing.Color.Yellow;
            this.WaitWritingTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WaitWritingTextBox.Location = new System.Drawing.Point(11, 99);
            this.WaitWritingTextBox.Multiline = true;
            this.WaitWritingTextBox.Name = "WaitWritingTextBox";
            this.WaitWritingTextBox.ReadOnly = true;
            this.WaitWritingTextBox.Size = new System.Drawing.Size(172, 41);
            this.WaitWritingTextBox.TabIndex = 7;
            this.WaitWritingTextBox.TabStop = false;
            this.WaitWritingTextBox.Text = "CALIBRATING ZERO. WAIT!";
            this.WaitWritingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.WaitWritingTextBox.Visible = false;
            // 
            // CalibrateZeroButton
            // 
            this.CalibrateZeroButton.Enabled = false;
            this.CalibrateZeroButton.Location = new System.Drawing.Point(204, 19);
            this.CalibrateZeroButton.Name = "CalibrateZeroButton";
            this.CalibrateZeroButton.Size = new System.Drawing.Size(136, 23);
            this.CalibrateZeroButton.TabIndex = 0;
            this.CalibrateZeroButton.Text = "CZ - Calibrate Zero";
            this.CalibrateZeroButton.UseVisualStyleBackColor = true;
            this.CalibrateZeroButton.Click += new System.EventHandler(this.CalibrateZeroButton_Click);
            // 
            // GainValueLabel
            // 
            this.GainValueLabel.AutoSize = true;
            this.GainValueLabel.Location = new System.Drawing.Point(11, 22);
            this.GainValueLabel.Name = "GainValueLabel";
            this.GainValueLabel.Size = new System.Drawing.Size(121, 13);
            this.GainValueLabel.TabIndex = 5;
            this.GainValueLabel.Text = "Span (Gain) Increments:";
            // 
            // GainValueTextBox
            // 
            this.GainValueTextBox.Location = new System.Drawing.Point(136, 21);
            this.GainValueTextBox.Name = "GainValueTextBox";
            this.GainValueTextBox.Size = new System.Drawing.Size(47, 20);
            this.GainValueTextBox.TabIndex = 3;
            this.GainValueTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.GainValueTextBox.TextChanged += new System.EventHandler(this.GainValueTextBox_TextChanged);
            this.GainValueTextBox.Enter += new System.EventHandler(this.GainValueTextBox_Enter);
            this.GainValueTextBox.Leave += new System.EventHandler(this.GainValueTextBox_Leave);
            // 
            // SaveCalibrationButton
            // 
            this.SaveCalibrationButton.Enabled = false;
            this.SaveCalibrationButton.Location = new System.Drawing.Point(404, 431);
            this.SaveCalibrationButton.Name = "SaveCalibrationButton";
            this.SaveCalibrationButton.Size = new System.Drawing.Size(121, 23);
            this.SaveCalibrationButton.TabIndex = 22;
            this.SaveCalibrationButton.Text = "CS - Save Calibration";
            this.SaveCalibrationButton.UseVisualStyleBackColor = true;
            this.SaveCalibrationButton.Click += new System.EventHandler(this.SaveCalibrationButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new System.Drawing.Point(712, 431);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(88, 23);
            this.ExitButton.TabIndex = 4;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // ShowReadingsTimer
            // 
            this.ShowReadingsTimer.Interval = 200;
            this.ShowReadingsTimer.Tick += new System.EventHandler(this.ShowReadingsTimer_Tick);
            // 
            // TacTextBox
            // 
            this.TacTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TacTextBox.Location = new System.Drawing.Point(51, 19);
            this.TacTextBox.Name = "TacTextBox";
            this.TacTextBox.ReadOnly = true;
            this.TacTextBox.Size = new System.Drawing.Size(65, 21);
            this.TacTextBox.TabIndex = 1;
            this.TacTextBox.TabStop = false;
            this.TacTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TacLabel
            // 
            this.TacLabel.AutoSize = true;
            this.TacLabel.Location = new System.Drawing.Point(11, 22);
            this.TacLabel.Name = "TacLabel";
            this.TacLabel.Size = new System.Drawing.Size(31, 13);
            this.TacLabel.TabIndex = 0;
            this.TacLabel.Text = "TAC:";
            // 
            // TACGroupBox
            // 
            this.TACGroupBox.Controls.Add(this.TacTextBox);
            this.TACGroupBox.Controls.Add(this.TacLabel);
            this.TACGroupBox.Location = new System.Drawing.Point(12, 127);
            this.TACGroupBox.Name = "TACGroupBox";
            this.TACGroupBox.Size = new System.Drawing.Size(130, 53);
            this.TACGroupBox.TabIndex = 5;
            this.TACGroupBox.TabStop = false;
            this.TACGroupBox.Text = "Calibration Counter";
            // 
            // WaitInitReadyTimer
            // 
            this.WaitInitReadyTimer.Interval = 300;
            this.WaitInitReadyTimer.Tick += new System.EventHandler(this.WaitInitReadyTimer_Tick);
            // 
            // CalibrationParametersGroupBox
            // 
            this.CalibrationParametersGroupBox.Controls.Add(this.ZM_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.ZM_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.ZN_ComboBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.ZN_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.FT_ComboBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.FT_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.AZ_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.AZ_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.WriteCalibrationButton);
            this.CalibrationParametersGroupBox.Controls.Add(this.TM_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.ZI_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.TN_ComboBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.TN_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.TM_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.ZT_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.ZT_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.ZR_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.ZR_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.ZI_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.CM2_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.CM2_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.CM3_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.CM3_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.CM1_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.CM1_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.CI_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.CI_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.MR_ComboBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.MR_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.DS_ComboBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.DS_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.DP_ComboBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.DP_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.AG2_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.AG2_Label);
            this.CalibrationParametersGroupBox.Controls.Add(this.AG1_TextBox);
            this.CalibrationParametersGroupBox.Controls.Add(this.AG1_Label);
            this.CalibrationParametersGroupBox.Location = new System.Drawing.Point(389, 12);
            this.CalibrationParametersGroupBox.Name = "CalibrationParametersGroupBox";
            this.CalibrationParametersGroupBox.Size = new System.Drawing.Size(424, 400);
            this.CalibrationParametersGroupBox.TabIndex = 6;
            this.CalibrationParametersGroupBox.TabStop = false;
            this.CalibrationParametersGroupBox.Text = "Calibration Parameters";
            // 
            // ZM_TextBox
            // 
            this.ZM_TextBox.Enabled = false;
            this.ZM_TextBox.Location = new System.Drawing.Point(363, 286);
            this.ZM_TextBox.Name = "ZM_TextBox";
            this.ZM_TextBox.Size = new System.Drawing.Size(47, 20);
            this.ZM_TextBox.TabIndex = 39;
            this.ZM_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ZM_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.ZM_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.ZM_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // ZM_Label
            // 
            this.ZM_Label.AutoSize = true;
            this.ZM_Label.Enabled = false;
            this.ZM_Label.Location = new System.Drawing.Point(248, 288);
            this.ZM_Label.Name = "ZM_Label";
            this.ZM_Label.Size = new System.Drawing.Size(87, 13);
            this.ZM_Label.TabIndex = 40;
            this.ZM_Label.Text = "ZM - Zero Mode:";
            // 
            // ZN_ComboBox
            // 
            this.ZN_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ZN_ComboBox.Enabled = false;
            this.ZN_ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZN_ComboBox.FormattingEnabled = true;
            this.ZN_ComboBox.Location = new System.Drawing.Point(110, 285);
            this.ZN_ComboBox.Name = "ZN_ComboBox";
            this.ZN_ComboBox.Size = new System.Drawing.Size(96, 21);
            this.ZN_ComboBox.TabIndex = 37;
            this.ZN_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CalibrationComboBox_SelectedIndexChanged);
            this.ZN_ComboBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            // 
            // ZN_Label
            // 
            this.ZN_Label.AutoSize = true;
            this.ZN_Label.Enabled = false;
            this.ZN_Label.Location = new System.Drawing.Point(11, 288);
            this.ZN_Label.Name = "ZN_Label";
            this.ZN_Label.Size = new System.Drawing.Size(93, 13);
            this.ZN_Label.TabIndex = 38;
            this.ZN_Label.Text = "ZN - Zero Volatile:";
            // 
            // FT_ComboBox
            // 
            this.FT_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FT_ComboBox.Enabled = false;
            this.FT_ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FT_ComboBox.FormattingEnabled = true;
            this.FT_ComboBox.Location = new System.Drawing.Point(110, 323);
            this.FT_ComboBox.Name = "FT_ComboBox";
            this.FT_ComboBox.Size = new System.Drawing.Size(96, 21);
            this.FT_ComboBox.TabIndex = 34;
            this.FT_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CalibrationComboBox_SelectedIndexChanged);
            this.FT_ComboBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            // 
            // FT_Label
            // 
            this.FT_Label.AutoSize = true;
            this.FT_Label.Enabled = false;
            this.FT_Label.Location = new System.Drawing.Point(12, 326);
            this.FT_Label.Name = "FT_Label";
            this.FT_Label.Size = new System.Drawing.Size(74, 13);
            this.FT_Label.TabIndex = 33;
            this.FT_Label.Text = "FT - Firmware:";
            // 
            // AZ_TextBox
            // 
            this.AZ_TextBox.Enabled = false;
            this.AZ_TextBox.Location = new System.Drawing.Point(159, 19);
            this.AZ_TextBox.Name = "AZ_TextBox";
            this.AZ_TextBox.ReadOnly = true;
            this.AZ_TextBox.Size = new System.Drawing.Size(47, 20);
            this.AZ_TextBox.TabIndex = 0;
            this.AZ_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AZ_TextBox.TextChanged += new System.EventHandler(this.CalibrationFloatTextBox_TextChanged);
            this.AZ_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.AZ_TextBox.Leave += new System.EventHandler(this.CalibrationFloatTextBox_Leave);
            // 
            // AZ_Label
            // 
            this.AZ_Label.AutoSize = true;
            this.AZ_Label.Enabled = false;
            this.AZ_Label.Location = new System.Drawing.Point(11, 22);
            this.AZ_Label.Name = "AZ_Label";
            this.AZ_Label.Size = new System.Drawing.Size(135, 13);
            this.AZ_Label.TabIndex = 16;
            this.AZ_Label.Text = "AZ - Absolute Zero (mV/V):";
            // 
            // WriteCalibrationButton
            // 
            this.WriteCalibrationButton.Enabled = false;
            this.WriteCalibrationButton.Location = new System.Drawing.Point(15, 361);
            this.WriteCalibrationButton.Name = "WriteCalibrationButton";
            this.WriteCalibrationButton.Size = new System.Drawing.Size(191, 23);
            this.WriteCalibrationButton.TabIndex = 15;
            this.WriteCalibrationButton.Text = "Write Changed Parameters";
            this.WriteCalibrationButton.UseVisualStyleBackColor = true;
            this.WriteCalibrationButton.Click += new System.EventHandler(this.WriteCalibrationButton_Click);
            this.WriteCalibrationButton.Enter += new System.EventHandler(this.WriteCalibrationButton_Enter);
            // 
            // TM_TextBox
            // 
            this.TM_TextBox.Enabled = false;
            this.TM_TextBox.Location = new System.Drawing.Point(363, 248);
            this.TM_TextBox.Name = "TM_TextBox";
            this.TM_TextBox.Size = new System.Drawing.Size(47, 20);
            this.TM_TextBox.TabIndex = 14;
            this.TM_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TM_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.TM_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.TM_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // ZI_TextBox
            // 
            this.ZI_TextBox.Enabled = false;
            this.ZI_TextBox.Location = new System.Drawing.Point(363, 171);
            this.ZI_TextBox.Name = "ZI_TextBox";
            this.ZI_TextBox.Size = new System.Drawing.Size(47, 20);
            this.ZI_TextBox.TabIndex = 11;
            this.ZI_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ZI_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.ZI_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.ZI_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // TN_ComboBox
            // 
            this.TN_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TN_ComboBox.Enabled = false;
            this.TN_ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TN_ComboBox.FormattingEnabled = true;
            this.TN_ComboBox.Location = new System.Drawing.Point(110, 247);
            this.TN_ComboBox.Name = "TN_ComboBox";
            this.TN_ComboBox.Size = new System.Drawing.Size(96, 21);
            this.TN_ComboBox.TabIndex = 6;
            this.TN_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CalibrationComboBox_SelectedIndexChanged);
            this.TN_ComboBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            // 
            // TN_Label
            // 
            this.TN_Label.AutoSize = true;
            this.TN_Label.Enabled = false;
            this.TN_Label.Location = new System.Drawing.Point(11, 250);
            this.TN_Label.Name = "TN_Label";
            this.TN_Label.Size = new System.Drawing.Size(93, 13);
            this.TN_Label.TabIndex = 22;
            this.TN_Label.Text = "TN - Tare Volatile:";
            // 
            // TM_Label
            // 
            this.TM_Label.AutoSize = true;
            this.TM_Label.Enabled = false;
            this.TM_Label.Location = new System.Drawing.Point(247, 250);
            this.TM_Label.Name = "TM_Label";
            this.TM_Label.Size = new System.Drawing.Size(87, 13);
            this.TM_Label.TabIndex = 30;
            this.TM_Label.Text = "TM - Tare Mode:";
            // 
            // ZT_TextBox
            // 
            this.ZT_TextBox.Enabled = false;
            this.ZT_TextBox.Location = new System.Drawing.Point(363, 324);
            this.ZT_TextBox.Name = "ZT_TextBox";
            this.ZT_TextBox.Size = new System.Drawing.Size(47, 20);
            this.ZT_TextBox.TabIndex = 13;
            this.ZT_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ZT_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.ZT_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.ZT_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // ZT_Label
            // 
            this.ZT_Label.AutoSize = true;
            this.ZT_Label.Enabled = false;
            this.ZT_Label.Location = new System.Drawing.Point(247, 326);
            this.ZT_Label.Name = "ZT_Label";
            this.ZT_Label.Size = new System.Drawing.Size(86, 13);
            this.ZT_Label.TabIndex = 29;
            this.ZT_Label.Text = "ZT - Zero Track:";
            // 
            // ZR_TextBox
            // 
            this.ZR_TextBox.Enabled = false;
            this.ZR_TextBox.Location = new System.Drawing.Point(363, 210);
            this.ZR_TextBox.Name = "ZR_TextBox";
            this.ZR_TextBox.Size = new System.Drawing.Size(47, 20);
            this.ZR_TextBox.TabIndex = 12;
            this.ZR_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ZR_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.ZR_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.ZR_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // ZR_Label
            // 
            this.ZR_Label.AutoSize = true;
            this.ZR_Label.Enabled = false;
            this.ZR_Label.Location = new System.Drawing.Point(247, 212);
            this.ZR_Label.Name = "ZR_Label";
            this.ZR_Label.Size = new System.Drawing.Size(91, 13);
            this.ZR_Label.TabIndex = 28;
            this.ZR_Label.Text = "ZR - Zero Range:";
            // 
            // ZI_Label
            // 
            this.ZI_Label.AutoSize = true;
            this.ZI_Label.Enabled = false;
            this.ZI_Label.Location = new System.Drawing.Point(247, 174);
            this.ZI_Label.Name = "ZI_Label";
            this.ZI_Label.Size = new System.Drawing.Size(68, 13);
            this.ZI_Label.TabIndex = 27;
            this.ZI_Label.Text = "ZI - Init Zero:";
            // 
            // CM2_TextBox
            // 
            this.CM2_TextBox.Enabled = false;
            this.CM2_TextBox.Location = new System.Drawing.Point(363, 95);
            this.CM2_TextBox.Name = "CM2_TextBox";
            this.CM2_TextBox.Size = new System.Drawing.Size(47, 20);
            this.CM2_TextBox.TabIndex = 9;
            this.CM2_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CM2_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.CM2_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.CM2_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // CM2_Label
            // 
            this.CM2_Label.AutoSize = true;
            this.CM2_Label.Enabled = false;
            this.CM2_Label.Location = new System.Drawing.Point(247, 98);
            this.CM2_Label.Name = "CM2_Label";
            this.CM2_Label.Size = new System.Drawing.Size(113, 13);
            this.CM2_Label.TabIndex = 25;
            this.CM2_Label.Text = "CM2 - Set Maximum 2:";
            // 
            // CM3_TextBox
            // 
            this.CM3_TextBox.Enabled = false;
            this.CM3_TextBox.Location = new System.Drawing.Point(363, 133);
            this.CM3_TextBox.Name = "CM3_TextBox";
            this.CM3_TextBox.Size = new System.Drawing.Size(47, 20);
            this.CM3_TextBox.TabIndex = 10;
            this.CM3_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CM3_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.CM3_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.CM3_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // CM3_Label
            // 
            this.CM3_Label.AutoSize = true;
            this.CM3_Label.Enabled = false;
            this.CM3_Label.Location = new System.Drawing.Point(247, 136);
            this.CM3_Label.Name = "CM3_Label";
            this.CM3_Label.Size = new System.Drawing.Size(113, 13);
            this.CM3_Label.TabIndex = 26;
            this.CM3_Label.Text = "CM3 - Set Maximum 3:";
            // 
            // CM1_TextBox
            // 
            this.CM1_TextBox.Enabled = false;
            this.CM1_TextBox.Location = new System.Drawing.Point(363, 57);
            this.CM1_TextBox.Name = "CM1_TextBox";
            this.CM1_TextBox.Size = new System.Drawing.Size(47, 20);
            this.CM1_TextBox.TabIndex = 8;
            this.CM1_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CM1_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.CM1_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.CM1_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // CM1_Label
            // 
            this.CM1_Label.AutoSize = true;
            this.CM1_Label.Enabled = false;
            this.CM1_Label.Location = new System.Drawing.Point(247, 60);
            this.CM1_Label.Name = "CM1_Label";
            this.CM1_Label.Size = new System.Drawing.Size(113, 13);
            this.CM1_Label.TabIndex = 24;
            this.CM1_Label.Text = "CM1 - Set Maximum 1:";
            // 
            // CI_TextBox
            // 
            this.CI_TextBox.Enabled = false;
            this.CI_TextBox.Location = new System.Drawing.Point(363, 19);
            this.CI_TextBox.Name = "CI_TextBox";
            this.CI_TextBox.Size = new System.Drawing.Size(47, 20);
            this.CI_TextBox.TabIndex = 7;
            this.CI_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CI_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.CI_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.CI_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // CI_Label
            // 
            this.CI_Label.AutoSize = true;
            this.CI_Label.Enabled = false;
            this.CI_Label.Location = new System.Drawing.Point(247, 22);
            this.CI_Label.Name = "CI_Label";
            this.CI_Label.Size = new System.Drawing.Size(89, 13);
            this.CI_Label.TabIndex = 23;
            this.CI_Label.Text = "CI - Set Minimum:";
            // 
            // MR_ComboBox
            // 
            this.MR_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MR_ComboBox.Enabled = false;
            this.MR_ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MR_ComboBox.FormattingEnabled = true;
            this.MR_ComboBox.Location = new System.Drawing.Point(110, 209);
            this.MR_ComboBox.Name = "MR_ComboBox";
            this.MR_ComboBox.Size = new System.Drawing.Size(96, 21);
            this.MR_ComboBox.TabIndex = 5;
            this.MR_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CalibrationComboBox_SelectedIndexChanged);
            this.MR_ComboBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            // 
            // MR_Label
            // 
            this.MR_Label.AutoSize = true;
            this.MR_Label.Enabled = false;
            this.MR_Label.Location = new System.Drawing.Point(11, 212);
            this.MR_Label.Name = "MR_Label";
            this.MR_Label.Size = new System.Drawing.Size(93, 13);
            this.MR_Label.TabIndex = 21;
            this.MR_Label.Text = "MR - Multi Range:";
            // 
            // DS_ComboBox
            // 
            this.DS_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DS_ComboBox.Enabled = false;
            this.DS_ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DS_ComboBox.FormattingEnabled = true;
            this.DS_ComboBox.Location = new System.Drawing.Point(110, 171);
            this.DS_ComboBox.Name = "DS_ComboBox";
            this.DS_ComboBox.Size = new System.Drawing.Size(96, 21);
            this.DS_ComboBox.TabIndex = 4;
            this.DS_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CalibrationComboBox_SelectedIndexChanged);
            this.DS_ComboBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            // 
            // DS_Label
            // 
            this.DS_Label.AutoSize = true;
            this.DS_Label.Enabled = false;
            this.DS_Label.Location = new System.Drawing.Point(11, 174);
            this.DS_Label.Name = "DS_Label";
            this.DS_Label.Size = new System.Drawing.Size(93, 13);
            this.DS_Label.TabIndex = 20;
            this.DS_Label.Text = "DS - Display Step:";
            // 
            // DP_ComboBox
            // 
            this.DP_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DP_ComboBox.Enabled = false;
            this.DP_ComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DP_ComboBox.FormattingEnabled = true;
            this.DP_ComboBox.Location = new System.Drawing.Point(110, 133);
            this.DP_ComboBox.Name = "DP_ComboBox";
            this.DP_ComboBox.Size = new System.Drawing.Size(96, 21);
            this.DP_ComboBox.TabIndex = 3;
            this.DP_ComboBox.SelectedIndexChanged += new System.EventHandler(this.CalibrationComboBox_SelectedIndexChanged);
            this.DP_ComboBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            // 
            // DP_Label
            // 
            this.DP_Label.AutoSize = true;
            this.DP_Label.Enabled = false;
            this.DP_Label.Location = new System.Drawing.Point(11, 136);
            this.DP_Label.Name = "DP_Label";
            this.DP_Label.Size = new System.Drawing.Size(99, 13);
            this.DP_Label.TabIndex = 19;
            this.DP_Label.Text = "DP - Decimal Point:";
            // 
            // AG2_TextBox
            // 
            this.AG2_TextBox.Enabled = false;
            this.AG2_TextBox.Location = new System.Drawing.Point(159, 95);
            this.AG2_TextBox.Name = "AG2_TextBox";
            this.AG2_TextBox.ReadOnly = true;
            this.AG2_TextBox.Size = new System.Drawing.Size(47, 20);
            this.AG2_TextBox.TabIndex = 2;
            this.AG2_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AG2_TextBox.TextChanged += new System.EventHandler(this.CalibrationIntTextBox_TextChanged);
            this.AG2_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.AG2_TextBox.Leave += new System.EventHandler(this.CalibrationIntTextBox_Leave);
            // 
            // AG2_Label
            // 
            this.AG2_Label.AutoSize = true;
            this.AG2_Label.Enabled = false;
            this.AG2_Label.Location = new System.Drawing.Point(11, 98);
            this.AG2_Label.Name = "AG2_Label";
            this.AG2_Label.Size = new System.Drawing.Size(137, 13);
            this.AG2_Label.TabIndex = 18;
            this.AG2_Label.Text = "AG - Absolute Gain Display:";
            // 
            // AG1_TextBox
            // 
            this.AG1_TextBox.Enabled = false;
            this.AG1_TextBox.Location = new System.Drawing.Point(159, 57);
            this.AG1_TextBox.Name = "AG1_TextBox";
            this.AG1_TextBox.ReadOnly = true;
            this.AG1_TextBox.Size = new System.Drawing.Size(47, 20);
            this.AG1_TextBox.TabIndex = 1;
            this.AG1_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AG1_TextBox.TextChanged += new System.EventHandler(this.CalibrationFloatTextBox_TextChanged);
            this.AG1_TextBox.Enter += new System.EventHandler(this.CalibrationCommandBox_Enter);
            this.AG1_TextBox.Leave += new System.EventHandler(this.CalibrationFloatTextBox_Leave);
            // 
            // AG1_Label
            // 
            this.AG1_Label.AutoSize = true;
            this.AG1_Label.Enabled = false;
            this.AG1_Label.Location = new System.Drawing.Point(11, 60);
            this.AG1_Label.Name = "AG1_Label";
            this.AG1_Label.Size = new System.Drawing.Size(136, 13);
            this.AG1_Label.TabIndex = 17;
            this.AG1_Label.Text = "AG - Absolute Gain (mV/V):";
            // 
            // UseScaledCalibRadioButton
            // 
            this.UseScaledCalibRadioButton.AutoSize = true;
            this.UseScaledCalibRadioButton.Checked = true;
            this.UseScaledCalibRadioButton.Location = new System.Drawing.Point(85, 266);
            this.UseScaledCalibRadioButton.Name = "UseScaledCalibRadioButton";
            this.UseScaledCalibRadioButton.Size = new System.Drawing.Size(107, 17);
            this.UseScaledCalibRadioButton.TabIndex = 23;
            this.UseScaledCalibRadioButton.TabStop = true;
            this.UseScaledCalibRadioButton.Text = "Calibrate by Load";
            this.UseScaledCalibRadioButton.UseVisualStyleBackColor = true;
            this.UseScaledCalibRadioButton.CheckedChanged += new System.EventHandler(this.UseScaledCalibRadioButton_CheckedChanged);
            // 
            // UseParameterCalibRadioButton
            // 
            this.UseParameterCalibRadioButton.AutoSize = true;
            this.UseParameterCalibRadioButton.Location = new System.Drawing.Point(216, 266);
            this.UseParameterCalibRadioButton.Name = "UseParameterCalibRadioButton";
            this.UseParameterCalibRadioButton.Size = new System.Drawing.Size(136, 17);
            this.UseParameterCalibRadioButton.TabIndex = 24;
            this.UseParameterCalibRadioButton.Text = "Calibrate by Parameters";
            this.UseParameterCalibRadioButton.UseVisualStyleBackColor = true;
            this.UseParameterCalibRadioButton.CheckedChanged += new System.EventHandler(this.UseParameterCalibRadioButton_CheckedChanged);
            // 
            // DelaySendingNextImpReadPacketTimer
            // 
            this.DelaySendingNextImpReadPacketTimer.Interval = 30;
            this.DelaySendingNextImpReadPacketTimer.Tick += new System.EventHandler(this.DelaySendingNextImpReadPacketTimer_Tick);
            // 
            // DelaySendingNextImpWritePacketTimer
            // 
            this.DelaySendingNextImpWritePacketTimer.Interval = 30;
            this.DelaySendingNextImpWritePacketTimer.Tick += new System.EventHandler(this.DelaySendingNextImpWritePacketTimer_Tick);
            // 
            // TimeoutTimer
            // 
            this.TimeoutTimer.Interval = 700;
            this.TimeoutTimer.Tick += new System.EventHandler(this.TimeoutTimer_Tick);
            // 
            // ShowErrorTimer
            // 
            this.ShowErrorTimer.Interval = 200;
            this.ShowErrorTimer.Tick += new System.EventHandler(this.ShowErrorTimer_Tick);
            // 
            // CalibrationDialogCyc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 477);
            this.Controls.Add(this.UseParameterCalibRadioButton);
            this.Controls.Add(this.UseScaledCalibRadioButton);
            this.Controls.Add(this.CalibrationParametersGroupBox);
            this.Controls.Add(this.TACGroupBox);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.GainGroupBox);
            this.Controls.Add(this.FilterAndMotionGroupBox);
            this.Controls.Add(this.SaveCalibrationButton);
            this.Controls.Add(this.StatusGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalibrationDialogCyc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calibration Dialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalibrationDialog_FormClosing);
            this.Load += new System.EventHandler(this.CalibrationDialog_Load);
            this.StatusGroupBox.ResumeLayout(false);
            this.StatusGroupBox.PerformLayout();
            this.FilterAndMotionGroupBox.ResumeLayout(false);
            this.FilterAndMotionGroupBox.PerformLayout();
            this.GainGroupBox.ResumeLayout(false);
            this.GainGroupBox.PerformLayout();
            this.TACGroupBox.ResumeLayout(false);
            this.TACGroupBox.PerformLayout();
            this.CalibrationParametersGroupBox.ResumeLayout(false);
            this.CalibrationParametersGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox FilterAndMotionGroupBox;
        private System.Windows.Forms.GroupBox GainGroupBox;
        private System.Windows.Forms.Button ExitButton;
        public System.Windows.Forms.GroupBox StatusGroupBox;
        private System.Windows.Forms.TextBox GrossTextBox;
        private System.Windows.Forms.Label GetGrossLabel;
        private System.Windows.Forms.Timer ShowReadingsTimer;
        private System.Windows.Forms.Label GainValueLabel;
        private System.Windows.Forms.TextBox GainValueTextBox;
        private System.Windows.Forms.Label NoMotionTimeLabel;
        private System.Windows.Forms.TextBox NoMotionTimeTextBox;
        private System.Windows.Forms.Label NoMotionRangeLabel;
        private System.Windows.Forms.TextBox NoMotionRangeTextBox;
        private System.Windows.Forms.Button SaveSettingsButton;
        private System.Windows.Forms.Button WriteSettingsButton;
        private System.Windows.Forms.Button CalibrateZeroButton;
        private System.Windows.Forms.Button SaveCalibrationButton;
        private System.Windows.Forms.TextBox WaitWritingTextBox;
        private System.Windows.Forms.Button CalibrateGainButton;
        private System.Windows.Forms.ComboBox MinGainZeroComboBox;
        private System.Windows.Forms.Label MinDiffLabel;
        private System.Windows.Forms.TextBox TacTextBox;
        private System.Windows.Forms.Label TacLabel;
        private System.Windows.Forms.GroupBox TACGroupBox;
        private System.Windows.Forms.Label FilterValueLabel2;
        private System.Windows.Forms.Label FilterModeLabel;
        private System.Windows.Forms.ComboBox FilterModeComboBox;
        private System.Windows.Forms.ComboBox FilterValueComboBox;
        private System.Windows.Forms.Label FilterValueLabel1;
        private System.Windows.Forms.Timer WaitInitReadyTimer;
        private System.Windows.Forms.TextBox SignalStableTextBox;
        private System.Windows.Forms.Label SignalStableLable;
        private System.Windows.Forms.GroupBox CalibrationParametersGroupBox;
        private System.Windows.Forms.ComboBox MR_ComboBox;
        private System.Windows.Forms.Label MR_Label;
        private System.Windows.Forms.ComboBox DS_ComboBox;
        private System.Windows.Forms.Label DS_Label;
        private System.Windows.Forms.ComboBox DP_ComboBox;
        private System.Windows.Forms.Label DP_Label;
        private System.Windows.Forms.TextBox AG2_TextBox;
        private System.Windows.Forms.Label AG2_Label;
        private System.Windows.Forms.TextBox AG1_TextBox;
        private System.Windows.Forms.Label AG1_Label;
        private System.Windows.Forms.Label ZI_Label;
        private System.Windows.Forms.TextBox CM2_TextBox;
        private System.Windows.Forms.Label CM2_Label;
        private System.Windows.Forms.TextBox CM3_TextBox;
        private System.Windows.Forms.Label CM3_Label;
        private System.Windows.Forms.TextBox CM1_TextBox;
        private System.Windows.Forms.Label CM1_Label;
        private System.Windows.Forms.TextBox CI_TextBox;
        private System.Windows.Forms.Label CI_Label;
        private System.Windows.Forms.TextBox ZT_TextBox;
        private System.Windows.Forms.Label ZT_Label;
        private System.Windows.Forms.TextBox ZR_TextBox;
        private System.Windows.Forms.Label ZR_Label;
        private System.Windows.Forms.ComboBox TN_ComboBox;
        private System.Windows.Forms.Label TN_Label;
        private System.Windows.Forms.TextBox ZI_TextBox;
        private System.Windows.Forms.Button WriteCalibrationButton;
        private System.Windows.Forms.TextBox TM_TextBox;
        private System.Windows.Forms.Label TM_Label;
        private System.Windows.Forms.TextBox AZ_TextBox;
        private System.Windows.Forms.Label AZ_Label;
        private System.Windows.Forms.Label FT_Label;
        private System.Windows.Forms.ComboBox FT_ComboBox;
        private System.Windows.Forms.TextBox ZM_TextBox;
        private System.Windows.Forms.Label ZM_Label;
        private System.Windows.Forms.ComboBox ZN_ComboBox;
        private System.Windows.Forms.Label ZN_Label;
        private System.Windows.Forms.RadioButton UseScaledCalibRadioButton;
        private System.Windows.Forms.RadioButton UseParameterCalibRadioButton;
        private System.Windows.Forms.Timer DelaySendingNextImpReadPacketTimer;
        private System.Windows.Forms.Timer DelaySendingNextImpWritePacketTimer;
        private System.Windows.Forms.Timer TimeoutTimer;
        private System.Windows.Forms.Timer ShowErrorTimer;
    }
}
