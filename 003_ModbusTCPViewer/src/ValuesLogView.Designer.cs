namespace Modbus_TCP_Viewer
{
    partial class ValuesLogView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValuesLogView));
            this.PrinterButton = new System.Windows.Forms.Button();
            this.ExitButton = new System.Windows.Forms.Button();
            this.SaveTextButton = new System.Windows.Forms.Button();
            this.SetFontButton = new System.Windows.Forms.Button();
            this.AlignCheckBox = new System.Windows.Forms.CheckBox();
            this.ValuesLogGroupBox = new System.Windows.Forms.GroupBox();
            this.ValuesLogRichTextBox = new Modbus_TCP_Viewer.RichTextBoxPrintCtrl();
            this.ValuesLogGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PrinterButton
            // 
            this.PrinterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PrinterButton.Location = new System.Drawing.Point(95, 346);
            this.PrinterButton.Name = "PrinterButton";
            this.PrinterButton.Size = new System.Drawing.Size(61, 23);
            this.PrinterButton.TabIndex = 0;
            this.PrinterButton.Text = "Print Log";
            this.PrinterButton.UseVisualStyleBackColor = true;
            this.PrinterButton.Click += new System.EventHandler(this.PrinterButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ExitButton.Location = new System.Drawing.Point(357, 346);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(61, 23);
            this.ExitButton.TabIndex = 1;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // SaveTextButton
            // 
            this.SaveTextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SaveTextButton.Location = new System.Drawing.Point(13, 346);
            this.SaveTextButton.Name = "SaveTextButton";
            this.SaveTextButton.Size = new System.Drawing.Size(61, 23);
            this.SaveTextButton.TabIndex = 3;
            this.SaveTextButton.Text = "Save Log";
            this.SaveTextButton.UseVisualStyleBackColor = true;
            this.SaveTextButton.Click += new System.EventHandler(this.SaveTextButton_Click);
            // 
            // SetFontButton
            // 
            this.SetFontButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SetFontButton.Location = new System.Drawing.Point(177, 346);
            this.SetFontButton.Name = "SetFontButton";
            this.SetFontButton.Size = new System.Drawing.Size(61, 23);
            this.SetFontButton.TabIndex = 4;
            this.SetFontButton.Text = "Set Font";
            this.SetFontButton.UseVisualStyleBackColor = true;
            this.SetFontButton.Click += new System.EventHandler(this.SetFontButton_Click);
            // 
            // AlignCheckBox
            // 
            this.AlignCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AlignCheckBox.AutoSize = true;
            this.AlignCheckBox.Location = new System.Drawing.Point(261, 350);
            this.AlignCheckBox.Name = "AlignCheckBox";
            this.AlignCheckBox.Size = new System.Drawing.Size(62, 17);
            this.AlignCheckBox.TabIndex = 5;
            this.AlignCheckBox.Text = "Align \'=\'";
            this.AlignCheckBox.UseVisualStyleBackColor = true;
            this.AlignCheckBox.CheckedChanged += new System.EventHandler(this.AlignCheckBox_CheckedChanged);
            // 
            // ValuesLogGroupBox
            // 
            this.ValuesLogGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ValuesLogGroupBox.Controls.Add(this.ValuesLogRichTextBox);
            this.ValuesLogGroupBox.Location = new System.Drawing.Point(12, 12);
            this.ValuesLogGroupBox.Name = "ValuesLogGroupBox";
            this.ValuesLogGroupBox.Size = new System.Drawing.Size(405, 318);
            this.ValuesLogGroupBox.TabIndex = 6;
            this.ValuesLogGroupBox.TabStop = false;
            this.ValuesLogGroupBox.Text = "Command Values Log";
            // 
            // ValuesLogRichTextBox
            // 
            this.ValuesLogRichTextBox.AcceptsTab = true;
            this.ValuesLogRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ValuesLogRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ValuesLogRichTextBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ValuesLogRichTextBox.Location = new System.Drawing.Point(14, 20);
            this.ValuesLogRichTextBox.Name = "ValuesLogRichTextBox";
            this.ValuesLogRichTextBox.Size = new System.Drawing.Size(374, 281);
            this.ValuesLogRichTextBox.TabIndex = 0;
            this.ValuesLogRichTextBox.Text = "";
            this.ValuesLogRichTextBox.WordWrap = false;
            // 
            // ValuesLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 381);
            this.Controls.Add(this.ValuesLogGroupBox);
            this.Controls.Add(this.AlignCheckBox);
            this.Controls.Add(this.SetFontButton);
            this.Controls.Add(this.SaveTextButton);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.PrinterButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ValuesLogView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Command Values Log View";
            this.Load += new System.EventHandler(this.ValuesLogView_Load);
            this.ValuesLogGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button PrinterButton;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Button SaveTextButton;
        private System.Windows.Forms.Button SetFontButton;
        private System.Windows.Forms.CheckBox AlignCheckBox;
        private System.Windows.Forms.GroupBox ValuesLogGroupBox;
        private RichTextBoxPrintCtrl ValuesLogRichTextBox;
    }
}
