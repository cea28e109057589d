/*
 * Binds one device command to its label and its edit control, a TextBox or a ComboBox as given by
 * UsedBox. Values are read from and written to the current module through the parent selector's
 * owner, and a status whose low seven bits are zero counts as success. ValidateChange parses what
 * the user typed, marks the entry changed and calls ValidateRange, which sets Range_Ok.
 * CheckRangeOk later reports an out-of-range value, and WriteValues sends only entries marked
 * changed. Every method swallows exceptions and reports them as false, an empty string or
 * unchanged state.
 */
using System;
using System.Windows.Forms;

namespace Ethernet_IP_Viewer
{
    /// <summary>
    /// CommandObjectBox is cast to TextBox or ComboBox from UsedBox alone, so the two must match or
    /// each method falls into its catch.
    /// </summary>
    public class CommandEditInfo
    {
        public CommandInfo CmdInfo;
        /// <summary>
        /// Holds the last value read from the device or successfully written to it.
        /// </summary>
        public string ReadValue;
        public Label CommandLabel;
        public Object CommandObjectBox;
        public bool Value_Ok;
        public bool Range_Ok;
        /// <summary>
        /// Set by ValidateChange and cleared only after a successful write, so WriteValues skips
        /// entries the user has not edited.
        /// </summary>
        public bool ValueChanged;
        public BoxType UsedBox;

        /// <summary>
        /// Starts with the value treated as valid and in range and with no pending edit, so
        /// CheckRangeOk passes until an edit is validated.
        /// </summary>
        public CommandEditInfo(CommandInfo cmdInfo, Label commandLabel, Object commandTextBox, BoxType usedBox)
        {
            CmdInfo = cmdInfo;
            CommandLabel = commandLabel;
            CommandObjectBox = commandTextBox;
            ReadValue = "";
            UsedBox = usedBox;
            Value_Ok = true;
            Range_Ok = true;
            ValueChanged = false;
        }

        /// <summary>
        /// Reads the command once and enables the control and label on success. On failure or
        /// exception they are left as they were and false is returned, so a command that cannot be
        /// read stays disabled.
        /// </summary>
        public bool InitReadValues(CommandSelectorCANexp parent)
        {
            try
            {
				if (CmdInfo.COMCmd != null)
				{
					if (CmdInfo.COMCmd != "")
					{
                        string readValue;
                        UInt16 status = parent.m_Parent.ReadCommandValueExp(CmdInfo, parent.m_Parent.m_CurrentModule, out readValue);
                        // Only the low seven status bits decide success. For example, 0x80 passes
                        // and 0x01 fails.
                        if ((status & 0x7f) == 0)
                        {
                            ReadValue = readValue;
							if (UsedBox == BoxType.TxtBox)
							{
								((TextBox)CommandObjectBox).Enabled = true;
							}
							else
							{
								((ComboBox)CommandObjectBox).Enabled = true;
							}
                            CommandLabel.Enabled = true;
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
        /// Re-reads only commands whose label is still enabled. A failed read disables the label,
        /// which also excludes the command from later updates, writes and range checks.
        /// </summary>
        public bool UpdateReadValues(CommandSelectorCANexp parent)
        {
            try
            {
                if (CmdInfo.COMCmd != null)
                {
                    if (CmdInfo.COMCmd != "")
                    {
                        if (CommandLabel.Enabled)
                       {                  
                            string readValue;
                            UInt16 status = parent.m_Parent.ReadCommandValueExp(CmdInfo, parent.m_Parent.m_CurrentModule, out readValue);
                            if ((status & 0x7f) == 0)
                            {
                                ReadValue = readValue;
                                if (UsedBox == BoxType.TxtBox)
                                {
                                    ((TextBox)CommandObjectBox).Enabled = true;
                                }
                                else
                                {
                                    ((ComboBox)CommandObjectBox).Enabled = true;
                                }
                                return true;
                            }  
                            else
                            {
                                CommandLabel.Enabled = false;
                            }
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
        /// The result reflects only whether an exception occurred. A rejected write status still
        /// returns true but keeps ValueChanged set, so the value is sent again on the next call.
        /// </summary>
        public bool WriteValues(CommandSelectorCANexp parent, string value, bool useTAC)
        {
            try
            {
                if ((CmdInfo.COMCmd != null) && (CmdInfo.COMCmd != ""))
                {
                    if (CommandLabel.Enabled)
                    {
                        if (ValueChanged)
                        {
                            UInt16 status = parent.m_Parent.WriteCommandValue(CmdInfo, parent.m_Parent.m_CurrentModule, value);
                            if ((status & 0x7f) == 0)
                            {
                                ReadValue = value;
                                ValueChanged = false;
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// For a ComboBox the value is taken as an index. A non-numeric or out-of-range value
        /// throws and is swallowed, so the box keeps its previous selection.
        /// </summary>
        public void UpdateValueBox(string value)
        {
            try
            {
                if (UsedBox == BoxType.TxtBox)
                {
                    ((TextBox)CommandObjectBox).Text = value;
                }
                else
                {
                    ((ComboBox)CommandObjectBox).SelectedIndex = Int32.Parse(value);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the ComboBox index as text, matching the form UpdateValueBox accepts, or an
        /// empty string on an exception.
        /// </summary>
        public string ReadValueBox()
        {
             try
            {
                 if (UsedBox == BoxType.TxtBox)
                 {
                     return ((TextBox)CommandObjectBox).Text;
                 }
                 else
                 {
                     return ((ComboBox)CommandObjectBox).SelectedIndex.ToString();
                 }
             }
             catch
             {
             }
             return "";
        }

        /// <summary>
        /// ComboBox entries skip parsing and are simply marked changed.
        /// </summary>
        public void ValidateChange(BoxType usedBox, bool asInt, int adjustmentFactor)
        {
            try
            {
                if (UsedBox == BoxType.TxtBox)
                {
                    // A lone "-" is accepted without parsing or a range check, but the entry is
                    // still marked changed.
                    if (((TextBox)CommandObjectBox).Text != "-")
                    {
                        if (asInt)
                        {
                            Int32 val = Int32.Parse(((TextBox)CommandObjectBox).Text);
                            Value_Ok = true;
                            ValidateRange(val, usedBox);
                        }
                        else
                        {
                            Single val = Single.Parse(((TextBox)CommandObjectBox).Text);
                            Value_Ok = true;
                            // A fractional entry is scaled to an integer before the range check.
                            // With a factor of 100, "1.25" becomes 125. Convert.ToInt32 rounds
                            // halves to even.
                            ValidateRange(Convert.ToInt32(val * adjustmentFactor), usedBox);
                        }
                    }
                }
                Value_Ok = true;
                ValueChanged = true;
            }
            catch
            {
                // An empty TextBox fails parsing silently and leaves both flags as they were. Any
                // other text that fails to parse is flagged invalid and reported.
                if (UsedBox == BoxType.TxtBox)
                {
                    if (((TextBox)CommandObjectBox).Text != "")
                    {
                        Value_Ok = false;
                        MessageBox.Show("Illegal '" + CmdInfo.CmdTxt + "' value");
                    }
                }
                else
                {
                    Value_Ok = false;
                }
            }
        }

        /// <summary>
        /// Returns true when nothing was edited or the value is in range. An out-of-range value
        /// shows a message and returns false, unless sender is this entry's own control, in which
        /// case it returns true without a message.
        /// </summary>
        public bool CheckRangeOk(object sender)
        {
            try
            {
                if (ValueChanged)
                {
                    if (!Range_Ok)
                    {
                        if (sender != null)
                        {
                            if (sender == CommandObjectBox)
                            {
                                return true;
                            }
                        }
                        MessageBox.Show(CmdInfo.CmdTxt + " value is out of range!\r\nValid range is " + CmdInfo.deviceCanCommand.Min + " to " + CmdInfo.deviceCanCommand.Max);
                        return false;
                    }
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Checks only enabled, valid TextBox entries. The check uses the usedBox argument, not the
        /// UsedBox field.
        /// </summary>
        public void ValidateRange(Int32 value, BoxType usedBox)
        {
            try
            {
                if (CommandLabel.Enabled)
                {
                    if (Value_Ok)
                    {
                        if (usedBox == BoxType.TxtBox)
                        {
                            // Min and Max are parsed on each call. If either cannot be parsed, the
                            // exception leaves Range_Ok at its previous value.
                            if ((value < Int32.Parse(CmdInfo.deviceCanCommand.Min)) || (value > Int32.Parse(CmdInfo.deviceCanCommand.Max)))
                            {
                                Range_Ok = false;
                            }
                            else
                            {
                                Range_Ok = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }
}
