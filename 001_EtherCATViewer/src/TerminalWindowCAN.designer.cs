namespace EtherCAT_Viewer
{
    partial class TerminalWindowCAN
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalWindowCAN));
            this.CommandResponceGroupBox = new System.Windows.Forms.GroupBox();
            this.LineNumberCheckBox = new System.Windows.Forms.CheckBox();
            this.RequestCheckBox = new System.Windows.Forms.CheckBox();
            this.CommandResponceTextBox = new System.Windows.Forms.TextBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.CommandRequestGroupBox = new System.Windows.Forms.GroupBox();
            this.HexRadioButton = new System.Windows.Forms.RadioButton();
            this.RealRadioButton = new System.Windows.Forms.RadioButton();
            this.Int32RadioButton = new System.Windows.Forms.RadioButton();
            this.ReadCommandButton = new System.Windows.Forms.Button();
            this.MainIndexLabel = new System.Windows.Forms.Label();
            this.MainIndexTextBox = new System.Windows.Forms.TextBox();
            this.SubIndexLabel = new System.Windows.Forms.Label();
            this.SubIndexTextBox = new System.Windows.Forms.TextBox();
            this.ValueLabel = new System.Windows.Forms.Label();
            this.CommandRequestTextBox = new System.Windows.Forms.TextBox();
            this.SendCommandButton = new System.Windows.Forms.Button();
            this.ExitButton = new System.Windows.Forms.Button();
            this.CommandResponceGroupBox.SuspendLayout();
            this.CommandRequestGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommandResponceGroupBox
            // 
            this.CommandResponceGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.CommandResponceGroupBox.Controls.Add(this.LineNumberCheckBox);
            this.CommandResponceGroupBox.Controls.Add(this.RequestCheckBox);
            this.CommandResponceGroupBox.Controls.Add(this.CommandResponceTextBox);
            this.CommandResponceGroupBox.Controls.Add(this.ClearButton);
            this.CommandResponceGroupBox.Location = new System.Drawing.Point(12, 12);
            this.CommandResponceGroupBox.Name = "CommandResponceGroupBox";
            this.CommandResponceGroupBox.Size = new System.Drawing.Size(374, 391);
            this.CommandResponceGroupBox.TabIndex = 3;
            this.CommandResponceGroupBox.TabStop = false;
            this.CommandResponceGroupBox.Text = "Command Response";
            // 
            // LineNumberCheckBox
            // 
            this.LineNumberCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LineNumberCheckBox.AutoSize = true;
            this.LineNumberCheckBox.Location = new System.Drawing.Point(16, 358);
            this.LineNumberCheckBox.Name = "LineNumberCheckBox";
            this.LineNumberCheckBox.Size = new System.Drawing.Size(91, 17);
            this.LineNumberCheckBox.TabIndex = 6;
            this.LineNumberCheckBox.Text = "Line Numbers";
            this.LineNumberCheckBox.UseVisualStyleBackColor = true;
            // 
            // RequestCheckBox
            // 
            this.RequestCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RequestCheckBox.AutoSize = true;
            this.RequestCheckBox.Checked = true;
            this.RequestCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RequestCheckBox.Location = new System.Drawing.Point(149, 358);
            this.RequestCheckBox.Name = "RequestCheckBox";
            this.RequestCheckBox.Size = new System.Drawing.Size(96, 17);
            this.RequestCheckBox.TabIndex = 5;
            this.RequestCheckBox.Text = "Show Request";
            this.RequestCheckBox.UseVisualStyleBackColor = true;
            // 
            // CommandResponceTextBox
            // 
            this.CommandResponceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.CommandResponceTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CommandResponceTextBox.Location = new System.Drawing.Point(11, 20);
            this.CommandResponceTextBox.Multiline = true;
            this.CommandResponceTextBox.Name = "CommandResponceTextBox";
            this.CommandResponceTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CommandResponceTextBox.Size = new System.Drawing.Size(353, 320);
            this.CommandResponceTextBox.TabIndex = 0;
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ClearButton.Location = new System.Drawing.Point(290, 354);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(74, 23);
            this.ClearButton.TabIndex = 4;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // CommandRequestGroupBox
            // 
            this.CommandRequestGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CommandRequestGroupBox.Controls.Add(this.HexRadioButton);
            this.CommandRequestGroupBox.Controls.Add(this.RealRadioButton);
            this.CommandRequestGroupBox.Controls.Add(this.Int32RadioButton);
            this.CommandRequestGroupBox.Controls.Add(this.ReadCommandButton);
            this.CommandRequestGroupBox.Controls.Add(this.MainIndexLabel);
            this.CommandRequestGroupBox.Controls.Add(this.MainIndexTextBox);
            this.CommandRequestGroupBox.Controls.Add(this.SubIndexLabel);
            this.CommandRequestGroupBox.Controls.Add(this.SubIndexTextBox);
            this.CommandRequestGroupBox.Controls.Add(this.ValueLabel);
            this.CommandRequestGroupBox.Controls.Add(this.CommandRequestTextBox);
            this.CommandRequestGroupBox.Controls.Add(this.SendCommandButton);
            this.CommandRequestGroupBox.Location = new System.Drawing.Point(13, 429);
            this.CommandRequestGroupBox.Name = "CommandRequestGroupBox";
            this.CommandRequestGroupBox.Size = new System.Drawing.Size(373, 183);
            this.CommandRequestGroupBox.TabIndex = 4;
            this.CommandRequestGroupBox.TabStop = false;
            this.CommandRequestGroupBox.Text = "Command Request";
            // 
            // HexRadioButton
            // 
            this.HexRadioButton.AutoSize = true;
            this.HexRadioButton.Location = new System.Drawing.Point(148, 153);
            this.HexRadioButton.Name = "HexRadioButton";
            this.HexRadioButton.Size = new System.Drawing.Size(88, 17);
            this.HexRadioButton.TabIndex = 45;
            this.HexRadioButton.Text = "Value as Hex";
            this.HexRadioButton.UseVisualStyleBackColor = true;
            this.HexRadioButton.CheckedChanged += new System.EventHandler(this.HexRadioButton_CheckedChanged);
            // 
            // RealRadioButton
            // 
            this.RealRadioButton.AutoSize = true;
            this.RealRadioButton.Location = new System.Drawing.Point(272, 153);
            this.RealRadioButton.Name = "RealRadioButton";
            this.RealRadioButton.Size = new System.Drawing.Size(91, 17);
            this.RealRadioButton.TabIndex = 44;
            this.RealRadioButton.Text = "Value as Real";
            this.RealRadioButton.UseVisualStyleBackColor = true;
            this.RealRadioButton.CheckedChanged += new System.EventHandler(this.RealRadioButton_CheckedChanged);
            // 
            // Int32RadioButton
            // 
            this.Int32RadioButton.AutoSize = true;
            this.Int32RadioButton.Checked = true;
            this.Int32RadioButton.Location = new System.Drawing.Point(15, 153);
            this.Int32RadioButton.Name = "Int32RadioButton";
            this.Int32RadioButton.Size = new System.Drawing.Size(93, 17);
            this.Int32RadioButton.TabIndex = 43;
            this.Int32RadioButton.TabStop = true;
            this.Int32RadioButton.Text = "Value as Int32";
            this.Int32RadioButton.UseVisualStyleBackColor = true;
            this.Int32RadioButton.CheckedChanged += new System.EventHandler(this.Int32RadioButton_CheckedChanged);
            // 
            // ReadCommandButton
            // 
            this.ReadCommandButton.Location = new System.Drawing.Point(252, 22);
            this.ReadCommandButton.Name = "ReadCommandButton";
            this.ReadCommandButton.Size = new System.Drawing.Size(111, 23);
            this.ReadCommandButton.TabIndex = 42;
            this.ReadCommandButton.Text = "Read Index Value";
            this.ReadCommandButton.UseVisualStyleBackColor = true;
            this.ReadCommandButton.Click += new System.EventHandler(this.ReadCommandButton_Click);
            // 
            // MainIndexLabel
            // 
            this.MainIndexLabel.AutoSize = true;
            this.MainIndexLabel.Location = new System.Drawing.Point(12, 27);
            this.MainIndexLabel.Name = "MainIndexLabel";
            this.MainIndexLabel.Size = new System.Drawing.Size(88, 13);
            this.MainIndexLabel.TabIndex = 41;
            this.MainIndexLabel.Text = "Main Index (hex):";
            // 
            // MainIndexTextBox
            // 
            this.MainIndexTextBox.Location = new System.Drawing.Point(103, 24);
            this.MainIndexTextBox.Name = "MainIndexTextBox";
            this.MainIndexTextBox.Size = new System.Drawing.Size(71, 20);
            this.MainIndexTextBox.TabIndex = 40;
            this.MainIndexTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.MainIndexTextBox.TextChanged += new System.EventHandler(this.MainIndexTextBox_TextChanged);
            // 
            // SubIndexLabel
            // 
            this.SubIndexLabel.AutoSize = true;
            this.SubIndexLabel.Location = new System.Drawing.Point(12, 73);
            this.SubIndexLabel.Name = "SubIndexLabel";
            this.SubIndexLabel.Size = new System.Drawing.Size(84, 13);
            this.SubIndexLabel.TabIndex = 39;
            this.SubIndexLabel.Text = "Sub Index (hex):";
            // 
            // SubIndexTextBox
            // 
            this.SubIndexTextBox.Location = new System.Drawing.Point(103, 70);
            this.SubIndexTextBox.Name = "SubIndexTextBox";
            this.SubIndexTextBox.Size = new System.Drawing.Size(71, 20);
            this.SubIndexTextBox.TabIndex = 38;
            this.SubIndexTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SubIndexTextBox.TextChanged += new System.EventHandler(this.SubIndexTextBox_TextChanged);
            // 
            // ValueLabel
            // 
            this.ValueLabel.AutoSize = true;
            this.ValueLabel.Location = new System.Drawing.Point(12, 116);
            this.ValueLabel.Name = "ValueLabel";
            this.ValueLabel.Size = new System.Drawing.Size(87, 13);
            this.ValueLabel.TabIndex = 36;
            this.ValueLabel.Text = "Command Value:";
            // 
            // CommandRequestTextBox
            // 
            this.CommandRequestTextBox.Location = new System.Drawing.Point(103, 113);
            this.CommandRequestTextBox.Name = "CommandRequestTextBox";
            this.CommandRequestTextBox.Size = new System.Drawing.Size(71, 20);
            this.CommandRequestTextBox.TabIndex = 1;
            this.CommandRequestTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CommandRequestTextBox.TextChanged += new System.EventHandler(this.CommandRequestTextBox_TextChanged);
            this.CommandRequestTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CommandRequestTextBox_PreviewKeyDown);
            // 
            // SendCommandButton
            // 
            this.SendCommandButton.Enabled = false;
            this.SendCommandButton.Location = new System.Drawing.Point(252, 67);
            this.SendCommandButton.Name = "SendCommandButton";
            this.SendCommandButton.Size = new System.Drawing.Size(111, 23);
            this.SendCommandButton.TabIndex = 0;
            this.SendCommandButton.Text = "Write Index Value";
            this.SendCommandButton.UseVisualStyleBackColor = true;
            this.SendCommandButton.Click += new System.EventHandler(this.SendCommandButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ExitButton.Location = new System.Drawing.Point(152, 626);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(111, 23);
            this.ExitButton.TabIndex = 8;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // TerminalWindowCAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 661);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.CommandRequestGroupBox);
            this.Controls.Add(this.CommandResponceGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TerminalWindowCAN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Terminal View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TerminalWindowCAN_FormClosing);
            this.Load += new System.EventHandler(this.TerminalWindowCAN_Load);
            this.CommandResponceGroupBox.ResumeLayout(false);
            this.CommandResponceGroupBox.PerformLayout();
            this.CommandRequestGroupBox.ResumeLayout(false);
            this.CommandRequestGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox CommandResponceGroupBox;
        private System.Windows.Forms.CheckBox LineNumberCheckBox;
        private System.Windows.Forms.CheckBox RequestCheckBox;
        private System.Windows.Forms.TextBox CommandResponceTextBox;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.GroupBox CommandRequestGroupBox;
        private System.Windows.Forms.TextBox CommandRequestTextBox;
        private System.Windows.Forms.Button SendCommandButton;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Label ValueLabel;
        private System.Windows.Forms.Button ReadCommandButton;
        private System.Windows.Forms.Label MainIndexLabel;
        private System.Windows.Forms.TextBox MainIndexTextBox;
        private System.Windows.Forms.Label SubIndexLabel;
        private System.Windows.Forms.TextBox SubIndexTextBox;
        private System.Windows.Forms.RadioButton HexRadioButton;
        private System.Windows.Forms.RadioButton RealRadioButton;
        private System.Windows.Forms.RadioButton Int32RadioButton;

    }
}
