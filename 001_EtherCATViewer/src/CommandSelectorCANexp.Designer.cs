using System;

namespace EtherCAT_Viewer
{
    partial class CommandSelectorCANexp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommandSelectorCANexp));
            this.CommandGroupsGroupBox = new System.Windows.Forms.GroupBox();
            this.CommandGroupsListView = new System.Windows.Forms.ListView();
            this.groupsColumnHeaderCommandGroup = new System.Windows.Forms.ColumnHeader();
            this.CommandsOverviewGroupBox = new System.Windows.Forms.GroupBox();
            this.CommandsOverviewListView = new System.Windows.Forms.ListView();
            this.overviewColumnHeaderCommandGroup = new System.Windows.Forms.ColumnHeader();
            this.overviewColumnHeaderCommandName = new System.Windows.Forms.ColumnHeader();
            this.overviewColumnHeaderCOMCmd = new System.Windows.Forms.ColumnHeader();
            this.overviewColumnHeaderMinValue = new System.Windows.Forms.ColumnHeader();
            this.overviewColumnHeaderMaxValue = new System.Windows.Forms.ColumnHeader();
            this.overviewColumnHeaderAccessType = new System.Windows.Forms.ColumnHeader();
            this.overviewColumnHeaderAccess = new System.Windows.Forms.ColumnHeader();
            this.overviewColumnHeaderProtect = new System.Windows.Forms.ColumnHeader();
            this.overviewColumnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.CommandNamesGroupBox = new System.Windows.Forms.GroupBox();
            this.SaveValueButton = new System.Windows.Forms.Button();
            this.WaitWritingTextBox = new System.Windows.Forms.TextBox();
            this.WriteValueLabel = new System.Windows.Forms.Label();
            this.CalibrateEnableButton = new System.Windows.Forms.Button();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.WriteValueTextBox = new System.Windows.Forms.TextBox();
            this.WriteValueButton = new System.Windows.Forms.Button();
            this.CommandNamesListView = new System.Windows.Forms.ListView();
            this.namesColumnHeaderCommandName = new System.Windows.Forms.ColumnHeader();
            this.namesColumnHeaderMainInd = new System.Windows.Forms.ColumnHeader();
            this.namesColumnHeaderSubInd = new System.Windows.Forms.ColumnHeader();
            this.namesColumnHeaderCommand = new System.Windows.Forms.ColumnHeader();
            this.namesColumnHeaderValue = new System.Windows.Forms.ColumnHeader();
            this.ExitButton = new System.Windows.Forms.Button();
            this.ModulesGroupBox = new System.Windows.Forms.GroupBox();
            this.ModulesListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.IntHexCheckbox = new System.Windows.Forms.CheckBox();
            this.CommandGroupsGroupBox.SuspendLayout();
            this.CommandsOverviewGroupBox.SuspendLayout();
            this.CommandNamesGroupBox.SuspendLayout();
            this.ModulesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommandGroupsGroupBox
            // 
            this.CommandGroupsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CommandGroupsGroupBox.Controls.Add(this.CommandGroupsListView);
            this.CommandGroupsGroupBox.Location = new System.Drawing.Point(175, 375);
            this.CommandGroupsGroupBox.Name = "CommandGroupsGroupBox";
            this.CommandGroupsGroupBox.Size = new System.Drawing.Size(167, 280);
            this.CommandGroupsGroupBox.TabIndex = 4;
            this.CommandGroupsGroupBox.TabStop = false;
            this.CommandGroupsGroupBox.Text = "Command Groups";
            this.CommandGroupsGroupBox.Enter += new System.EventHandler(this.CommandGroupsGroupBox_Enter);
            // 
            // CommandGroupsListView
            // 
            this.CommandGroupsListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.CommandGroupsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.groupsColumnHeaderCommandGroup});
            this.CommandGroupsListView.FullRowSelect = true;
            this.CommandGroupsListView.GridLines = true;
            this.CommandGroupsListView.HideSelection = false;
            this.CommandGroupsListView.Location = new System.Drawing.Point(11, 19);
            this.CommandGroupsListView.MultiSelect = false;
            this.CommandGroupsListView.Name = "CommandGroupsListView";
            this.CommandGroupsListView.Size = new System.Drawing.Size(145, 250);
            this.CommandGroupsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.CommandGroupsListView.TabIndex = 0;
            this.CommandGroupsListView.UseCompatibleStateImageBehavior = false;
            this.CommandGroupsListView.View = System.Windows.Forms.View.Details;
            this.CommandGroupsListView.SelectedIndexChanged += new System.EventHandler(this.CommandGroupsListView_SelectedIndexChanged);
            // 
            // groupsColumnHeaderCommandGroup
            // 
            this.groupsColumnHeaderCommandGroup.Text = "Command Group";
            this.groupsColumnHeaderCommandGroup.Width = 123;
            // 
            // CommandsOverviewGroupBox
            // 
            this.CommandsOverviewGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CommandsOverviewGroupBox.Controls.Add(this.CommandsOverviewListView);
            this.CommandsOverviewGroupBox.Location = new System.Drawing.Point(12, 12);
            this.CommandsOverviewGroupBox.Name = "CommandsOverviewGroupBox";
            this.CommandsOverviewGroupBox.Size = new System.Drawing.Size(934, 352);
            this.CommandsOverviewGroupBox.TabIndex = 3;
            this.CommandsOverviewGroupBox.TabStop = false;
            this.CommandsOverviewGroupBox.Text = "Command Overview";
            // 
            // CommandsOverviewListView
            // 
            this.CommandsOverviewListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CommandsOverviewListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.overviewColumnHeaderCommandGroup,
            this.overviewColumnHeaderCommandName,
            this.overviewColumnHeaderCOMCmd,
            this.overviewColumnHeaderMinValue,
            this.overviewColumnHeaderMaxValue,
            this.overviewColumnHeaderAccessType,
            this.overviewColumnHeaderAccess,
            this.overviewColumnHeaderProtect,
            this.overviewColumnHeaderDescription});
            this.CommandsOverviewListView.FullRowSelect = true;
            this.CommandsOverviewListView.GridLines = true;
            this.CommandsOverviewListView.HideSelection = false;
            this.CommandsOverviewListView.Location = new System.Drawing.Point(11, 19);
            this.CommandsOverviewListView.MultiSelect = false;
            this.CommandsOverviewListView.Name = "CommandsOverviewListView";
            this.CommandsOverviewListView.Size = new System.Drawing.Size(913, 321);
            this.CommandsOverviewListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.CommandsOverviewListView.TabIndex = 1;
            this.CommandsOverviewListView.UseCompatibleStateImageBehavior = false;
            this.CommandsOverviewListView.View = System.Windows.Forms.View.Details;
            this.CommandsOverviewListView.SelectedIndexChanged += new System.EventHandler(this.CommandsOverviewListView_SelectedIndexChanged);
            this.CommandsOverviewListView.Enter += new System.EventHandler(this.CommandsOverviewListView_Enter);
            // 
            // overviewColumnHeaderCommandGroup
            // 
            this.overviewColumnHeaderCommandGroup.Text = "Command Group   ";
            this.overviewColumnHeaderCommandGroup.Width = 102;
            // 
            // overviewColumnHeaderCommandName
            // 
            this.overviewColumnHeaderCommandName.Text = "Command Name        ";
            this.overviewColumnHeaderCommandName.Width = 112;
            // 
            // overviewColumnHeaderCOMCmd
            // 
            this.overviewColumnHeaderCOMCmd.Text = " Command";
            this.overviewColumnHeaderCOMCmd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.overviewColumnHeaderCOMCmd.Width = 67;
            // 
            // overviewColumnHeaderMinValue
            // 
            this.overviewColumnHeaderMinValue.Text = " Min Value";
            this.overviewColumnHeaderMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.overviewColumnHeaderMinValue.Width = 63;
            // 
            // overviewColumnHeaderMaxValue
            // 
            this.overviewColumnHeaderMaxValue.Text = " Max Value";
            this.overviewColumnHeaderMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.overviewColumnHeaderMaxValue.Width = 65;
            // 
            // overviewColumnHeaderAccessType
            // 
            this.overviewColumnHeaderAccessType.Text = "Type       ";
            this.overviewColumnHeaderAccessType.Width = 56;
            // 
            // overviewColumnHeaderAccess
            // 
            this.overviewColumnHeaderAccess.Text = "Access  ";
            this.overviewColumnHeaderAccess.Width = 54;
            // 
            // overviewColumnHeaderProtect
            // 
            this.overviewColumnHeaderProtect.Text = "Protection";
            this.overviewColumnHeaderProtect.Width = 64;
            // 
            // overviewColumnHeaderDescription
            // 
            this.overviewColumnHeaderDescription.Text = "Description";
            this.overviewColumnHeaderDescription.Width = 306;
            // 
            // CommandNamesGroupBox
            // 
            this.CommandNamesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CommandNamesGroupBox.Controls.Add(this.IntHexCheckbox);
            this.CommandNamesGroupBox.Controls.Add(this.SaveValueButton);
            this.CommandNamesGroupBox.Controls.Add(this.WaitWritingTextBox);
            this.CommandNamesGroupBox.Controls.Add(this.WriteValueLabel);
            this.CommandNamesGroupBox.Controls.Add(this.CalibrateEnableButton);
            this.CommandNamesGroupBox.Controls.Add(this.RefreshButton);
            this.CommandNamesGroupBox.Controls.Add(this.WriteValueTextBox);
            this.CommandNamesGroupBox.Controls.Add(this.WriteValueButton);
            this.CommandNamesGroupBox.Controls.Add(this.CommandNamesListView);
            this.CommandNamesGroupBox.Location = new System.Drawing.Point(363, 375);
            this.CommandNamesGroupBox.Name = "CommandNamesGroupBox";
            this.CommandNamesGroupBox.Size = new System.Drawing.Size(582, 280);
            this.CommandNamesGroupBox.TabIndex = 5;
            this.CommandNamesGroupBox.TabStop = false;
            this.CommandNamesGroupBox.Text = "Command Names";
            // 
            // SaveValueButton
            // 
            this.SaveValueButton.Location = new System.Drawing.Point(455, 95);
            this.SaveValueButton.Name = "SaveValueButton";
            this.SaveValueButton.Size = new System.Drawing.Size(111, 23);
            this.SaveValueButton.TabIndex = 4;
            this.SaveValueButton.Text = "Save Value";
            this.SaveValueButton.UseVisualStyleBackColor = true;
            this.SaveValueButton.Click += new System.EventHandler(this.SaveValueButton_Click);
            this.SaveValueButton.Enter += new System.EventHandler(this.SaveValueButton_Enter);
            // 
            // WaitWritingTextBox
            // 
            this.WaitWritingTextBox.Location = new System.Drawing.Point(455, 134);
            this.WaitWritingTextBox.Name = "WaitWritingTextBox";
            this.WaitWritingTextBox.ReadOnly = true;
            this.WaitWritingTextBox.Size = new System.Drawing.Size(111, 20);
            this.WaitWritingTextBox.TabIndex = 8;
            this.WaitWritingTextBox.Text = "WRITING. WAIT!";
            this.WaitWritingTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.WaitWritingTextBox.Visible = false;
            // 
            // WriteValueLabel
            // 
            this.WriteValueLabel.AutoSize = true;
            this.WriteValueLabel.Location = new System.Drawing.Point(454, 22);
            this.WriteValueLabel.Name = "WriteValueLabel";
            this.WriteValueLabel.Size = new System.Drawing.Size(37, 13);
            this.WriteValueLabel.TabIndex = 7;
            this.WriteValueLabel.Text = "Value:";
            // 
            // CalibrateEnableButton
            // 
            this.CalibrateEnableButton.Location = new System.Drawing.Point(455, 171);
            this.CalibrateEnableButton.Name = "CalibrateEnableButton";
            this.CalibrateEnableButton.Size = new System.Drawing.Size(111, 23);
            this.CalibrateEnableButton.TabIndex = 5;
            this.CalibrateEnableButton.Text = "Calibrate Enable";
            this.CalibrateEnableButton.UseVisualStyleBackColor = true;
            this.CalibrateEnableButton.Visible = false;
            this.CalibrateEnableButton.Click += new System.EventHandler(this.CalibrateEnableButton_Click);
            // 
            // RefreshButton
            // 
            this.RefreshButton.Enabled = false;
            this.RefreshButton.Location = new System.Drawing.Point(455, 209);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(111, 23);
            this.RefreshButton.TabIndex = 6;
            this.RefreshButton.Text = "Reload All";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // WriteValueTextBox
            // 
            this.WriteValueTextBox.Location = new System.Drawing.Point(493, 20);
            this.WriteValueTextBox.Name = "WriteValueTextBox";
            this.WriteValueTextBox.Size = new System.Drawing.Size(73, 20);
            this.WriteValueTextBox.TabIndex = 2;
            this.WriteValueTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.WriteValueTextBox.TextChanged += new System.EventHandler(this.WriteValueTextBox_TextChanged);
            this.WriteValueTextBox.Enter += new System.EventHandler(this.WriteValueTextBox_Enter);
            this.WriteValueTextBox.Leave += new System.EventHandler(this.WriteValueTextBox_Leave);
            // 
            // WriteValueButton
            // 
            this.WriteValueButton.Enabled = false;
            this.WriteValueButton.Location = new System.Drawing.Point(455, 57);
            this.WriteValueButton.Name = "WriteValueButton";
            this.WriteValueButton.Size = new System.Drawing.Size(111, 23);
            this.WriteValueButton.TabIndex = 3;
            this.WriteValueButton.Text = "Write Value";
            this.WriteValueButton.UseVisualStyleBackColor = true;
            this.WriteValueButton.Click += new System.EventHandler(this.WriteValueButton_Click);
            // 
            // CommandNamesListView
            // 
            this.CommandNamesListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.CommandNamesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.namesColumnHeaderCommandName,
            this.namesColumnHeaderMainInd,
            this.namesColumnHeaderSubInd,
            this.namesColumnHeaderCommand,
            this.namesColumnHeaderValue});
            this.CommandNamesListView.FullRowSelect = true;
            this.CommandNamesListView.GridLines = true;
            this.CommandNamesListView.HideSelection = false;
            this.CommandNamesListView.Location = new System.Drawing.Point(10, 20);
            this.CommandNamesListView.MultiSelect = false;
            this.CommandNamesListView.Name = "CommandNamesListView";
            this.CommandNamesListView.Size = new System.Drawing.Size(427, 250);
            this.CommandNamesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.CommandNamesListView.TabIndex = 1;
            this.CommandNamesListView.UseCompatibleStateImageBehavior = false;
            this.CommandNamesListView.View = System.Windows.Forms.View.Details;
            this.CommandNamesListView.SelectedIndexChanged += new System.EventHandler(this.CommandNamesListView_SelectedIndexChanged);
            this.CommandNamesListView.Enter += new System.EventHandler(this.CommandNamesListView_Enter);
            this.CommandNamesListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CommandNamesListView_MouseClick);
            this.CommandNamesListView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CommandNamesListView_PreviewKeyDown);
            // 
            // namesColumnHeaderCommandName
            // 
            this.namesColumnHeaderCommandName.Text = "Command Name            ";
            this.namesColumnHeaderCommandName.Width = 120;
            // 
            // namesColumnHeaderMainInd
            // 
            this.namesColumnHeaderMainInd.Text = "Main Ind.";
            this.namesColumnHeaderMainInd.Width = 55;
            // 
            // namesColumnHeaderSubInd
            // 
            this.namesColumnHeaderSubInd.Text = "Sub Ind.";
            this.namesColumnHeaderSubInd.Width = 55;
            // 
            // namesColumnHeaderCommand
            // 
            this.namesColumnHeaderCommand.Text = "Command";
            this.namesColumnHeaderCommand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.namesColumnHeaderCommand.Width = 65;
            // 
            // namesColumnHeaderValue
            // 
            this.namesColumnHeaderValue.Text = "Current Value";
            this.namesColumnHeaderValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.namesColumnHeaderValue.Width = 105;
            // 
            // ExitButton
            // 
            this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ExitButton.Location = new System.Drawing.Point(23, 621);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(121, 23);
            this.ExitButton.TabIndex = 7;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // ModulesGroupBox
            // 
            this.ModulesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ModulesGroupBox.Controls.Add(this.ModulesListView);
            this.ModulesGroupBox.Location = new System.Drawing.Point(12, 375);
            this.ModulesGroupBox.Name = "ModulesGroupBox";
            this.ModulesGroupBox.Size = new System.Drawing.Size(143, 232);
            this.ModulesGroupBox.TabIndex = 5;
            this.ModulesGroupBox.TabStop = false;
            this.ModulesGroupBox.Text = "Modules";
            // 
            // ModulesListView
            // 
            this.ModulesListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.ModulesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.ModulesListView.FullRowSelect = true;
            this.ModulesListView.GridLines = true;
            this.ModulesListView.HideSelection = false;
            this.ModulesListView.Location = new System.Drawing.Point(11, 19);
            this.ModulesListView.MultiSelect = false;
            this.ModulesListView.Name = "ModulesListView";
            this.ModulesListView.Size = new System.Drawing.Size(121, 202);
            this.ModulesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ModulesListView.TabIndex = 0;
            this.ModulesListView.UseCompatibleStateImageBehavior = false;
            this.ModulesListView.View = System.Windows.Forms.View.Details;
            this.ModulesListView.SelectedIndexChanged += new System.EventHandler(this.ModulesListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Address";
            this.columnHeader1.Width = 51;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 47;
            // 
            // IntHexCheckbox
            // 
            this.IntHexCheckbox.AutoSize = true;
            this.IntHexCheckbox.Enabled = false;
            this.IntHexCheckbox.Location = new System.Drawing.Point(460, 250);
            this.IntHexCheckbox.Name = "IntHexCheckbox";
            this.IntHexCheckbox.Size = new System.Drawing.Size(106, 17);
            this.IntHexCheckbox.TabIndex = 11;
            this.IntHexCheckbox.Text = "Int values as hex";
            this.IntHexCheckbox.UseVisualStyleBackColor = true;
            this.IntHexCheckbox.CheckedChanged += new System.EventHandler(this.IntHexCheckbox_CheckedChanged);
            // 
            // CommandSelectorCANexp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(957, 662);
            this.Controls.Add(this.ModulesGroupBox);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.CommandNamesGroupBox);
            this.Controls.Add(this.CommandsOverviewGroupBox);
            this.Controls.Add(this.CommandGroupsGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CommandSelectorCANexp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Commands View";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommandSelector_FormClosing);
            this.Load += new System.EventHandler(this.CommandSelector_Load);
            this.CommandGroupsGroupBox.ResumeLayout(false);
            this.CommandsOverviewGroupBox.ResumeLayout(false);
            this.CommandNamesGroupBox.ResumeLayout(false);
            this.CommandNamesGroupBox.PerformLayout();
            this.ModulesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox CommandGroupsGroupBox;
        private System.Windows.Forms.ListView CommandGroupsListView;
        private System.Windows.Forms.ColumnHeader groupsColumnHeaderCommandGroup;
        private System.Windows.Forms.GroupBox CommandsOverviewGroupBox;
        private System.Windows.Forms.ListView CommandsOverviewListView;
        private System.Windows.Forms.ColumnHeader overviewColumnHeaderCommandGroup;
        private System.Windows.Forms.ColumnHeader overviewColumnHeaderCommandName;
        private System.Windows.Forms.ColumnHeader overviewColumnHeaderCOMCmd;
        private System.Windows.Forms.ColumnHeader overviewColumnHeaderMinValue;
        private System.Windows.Forms.ColumnHeader overviewColumnHeaderMaxValue;
        private System.Windows.Forms.ColumnHeader overviewColumnHeaderAccessType;
        private System.Windows.Forms.ColumnHeader overviewColumnHeaderAccess;
        private System.Windows.Forms.ColumnHeader overviewColumnHeaderDescription;
        private System.Windows.Forms.GroupBox CommandNamesGroupBox;
        private System.Windows.Forms.ListView CommandNamesListView;
        private System.Windows.Forms.ColumnHeader namesColumnHeaderCommandName;
        private System.Windows.Forms.ColumnHeader namesColumnHeaderCommand;
        private System.Windows.Forms.ColumnHeader namesColumnHeaderValue;
        private System.Windows.Forms.Button WriteValueButton;
        private System.Windows.Forms.TextBox WriteValueTextBox;
        private System.Windows.Forms.ColumnHeader overviewColumnHeaderProtect;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Button RefreshButton;
        private System.Windows.Forms.Button CalibrateEnableButton;
        private System.Windows.Forms.Label WriteValueLabel;
        private System.Windows.Forms.TextBox WaitWritingTextBox;
        private System.Windows.Forms.Button SaveValueButton;
        private System.Windows.Forms.ColumnHeader namesColumnHeaderMainInd;
        private System.Windows.Forms.ColumnHeader namesColumnHeaderSubInd;
        private System.Windows.Forms.GroupBox ModulesGroupBox;
        private System.Windows.Forms.ListView ModulesListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.CheckBox IntHexCheckbox;
    }
}
