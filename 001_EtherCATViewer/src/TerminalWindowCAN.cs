/*
 * Gives the user a terminal for reading and writing single index/sub-index values on a device,
 * with every request and result logged to a response text box. A read or write parses the two hex
 * index boxes, optionally echoes the request, and hands the values to m_Parent. The outcome comes
 * back through EndReadCommandValue or EndWriteCommandValue, which turn the status code into text
 * with WriteStatusValue. m_ValueAsHex follows the hex radio button and sets how the value box is
 * parsed, validated and filled. m_currentValueOK holds the last validation result and gates the
 * hex/decimal conversion when that radio button changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace EtherCAT_Viewer
{
    public partial class TerminalWindowCAN : Form
    {
        /// <summary>
        /// Receives the read and write requests; its own m_Parent's m_DeviceName selects the
        /// status-text table used by WriteStatusValue.
        /// </summary>
        private CommandSelectorCANimp       m_Parent;
        /// <summary>
        /// Counter for the line-number prefixes, reset on load and by Clear; it is incremented
        /// before use, so the first numbered line shows 0001.
        /// </summary>
        private int                         m_CommandResponseTextBoxLineIndex;

        /// <summary>
        /// Mirrors HexRadioButton.Checked; it is set on load and on every change of that button, so
        /// validation, writing and read display all use the same base.
        /// </summary>
        private bool                        m_ValueAsHex;
        /// <summary>
        /// Result of the last ValidateText call on the value box; it is not updated while real mode
        /// is selected.
        /// </summary>
        private bool                        m_currentValueOK;

        public TerminalWindowCAN(CommandSelectorCANimp parent)
        {
            m_Parent = parent;
            InitializeComponent();
        }

        /// <summary>
        /// With the designer defaults the Int32 option is checked, so m_ValueAsHex starts as false
        /// and values are read as decimal.
        /// </summary>
        private void TerminalWindowCAN_Load(object sender, EventArgs e)
        {
            m_CommandResponseTextBoxLineIndex = 0;
            CommandRequestTextBox.Text = "";

            m_currentValueOK = false;
            m_ValueAsHex = HexRadioButton.Checked;
        }

        private void AppendLineToResponseTextBox(string line)
        {
            // Empty lines get no number, so the blank separator written after each result does not
            // use up a counter value; counter value 7 is printed as "0007: ".
            if (LineNumberCheckBox.Checked && (line != ""))
            {
                CommandResponceTextBox.AppendText(String.Format("{0:D4}: ", ++m_CommandResponseTextBoxLineIndex));
            }

            CommandResponceTextBox.AppendText(line + "\r\n");
        }

        /// <summary>
        /// Returns true for empty text, false with no log line for a lone "-", and otherwise tries
        /// to parse an int in the current base; a parse failure logs errText and returns false. In
        /// hex mode "-5" fails and is logged, while "FFFFFFFF" parses to -1.
        /// </summary>
        private bool ValidateText(string value, string errText)
        {
            bool result = true;
            try
            {
                // Empty text counts as valid so that clearing the box logs no error; the caller
                // disables Send separately when the text is empty.
                if (value != "")
                {
                    // A lone minus is what the user has typed partway through a negative decimal
                    // number, so it is rejected without adding an error line on each keystroke.
                    if (value == "-")
                    {
                        return false;
                    }

                    if (m_ValueAsHex)
                    {
                        int i = int.Parse(value, System.Globalization.NumberStyles.AllowHexSpecifier);
                    }
                    else
                    {
                        int i = int.Parse(value);
                    }
                }
            }
            catch
            {
                if (value != "")
                {
                    result = false;

                    AppendLineToResponseTextBox(errText);
                }
            }

            return result;
        }

        /// <summary>
        /// Only the low 7 bits of the status select the message, and bit 7 and higher bits are
        /// ignored. Status 0x83 gives code 3, which means "Parameter is out of range" for devices
        /// whose name has the prefix tested here and "Data cannot be stored" for all other devices.
        /// Any exception is swallowed so that reporting cannot break the caller.
        /// </summary>
        public void WriteStatusValue(int statusValue, string trailer)
        {
            try
            {
                int errorValue;

                if (m_Parent.m_Parent.m_DeviceName.StartsWith("DAD 143"))
                {
                    errorValue = statusValue & 0x7F;

                    switch (errorValue)
                    {
                        case 0x00:
                            AppendLineToResponseTextBox(trailer + "OK");
                            break;
                        case 0x01:
                            AppendLineToResponseTextBox(trailer + "Index does not exist");
                            break;
                        case 0x02:
                            AppendLineToResponseTextBox(trailer + "Subindex does not exist");
                            break;
                        case 0x03:
                            AppendLineToResponseTextBox(trailer + "Parameter is out of range");
                            break;
                        case 0x04:
                            AppendLineToResponseTextBox(trailer + "Calibration lock not open");
                            break;
                        case 0x05:
                            AppendLineToResponseTextBox(trailer + "The command is not allowed");
                            break;
                        case 0x06:
                            AppendLineToResponseTextBox(trailer + "Parameter is write-only");
                            break;
                        case 0x07:
                            AppendLineToResponseTextBox(trailer + "Parameter is read-only");
                            break;
                        case 0x08:
                            AppendLineToResponseTextBox(trailer + "Error 8");
                            break;
                        case 0x09:
                            AppendLineToResponseTextBox(trailer + "Command failed");
                            break;
                        case 0x0A:
                            AppendLineToResponseTextBox(trailer + "Zeroing disabled");
                            break;
                        case 0x0B:
                            AppendLineToResponseTextBox(trailer + "Out of zero range");
                            break;
                        case 0x0C:
                            AppendLineToResponseTextBox(trailer + "Input range exceeded");
                            break;
                        case 0x0D:
                            AppendLineToResponseTextBox(trailer + "Load cell connection error");
                            break;
                        case 0x0E:
                            AppendLineToResponseTextBox(trailer + "Reading not stable");
                            break;
                        case 0x0F:
                            AppendLineToResponseTextBox(trailer + "Out of tare range");
                            break;
                        // Unlisted codes are shown in decimal: status 0x10 prints "Unknown error:
                        // 16".
                        default:
                            AppendLineToResponseTextBox(trailer + "Unknown error: " + (statusValue & 0x7F).ToString());
                            break;
                    }
                }
                else
                {
                    // Other devices use a separate table where the same code can mean something
                    // else, and codes above 0x0B fall through to the default case.
                    errorValue = statusValue & 0x7F;

                    switch (errorValue)
                    {
                        case 0x00:
                            AppendLineToResponseTextBox(trailer + "OK");
                            break;
                        case 0x01:
                            AppendLineToResponseTextBox(trailer + "The command cannot be sent");
                            break;
                        case 0x02:
                            AppendLineToResponseTextBox(trailer + "Waiting for response timed out");
                            break;
                        case 0x03:
                            AppendLineToResponseTextBox(trailer + "Data cannot be stored");
                            break;
                        case 0x04:
                            AppendLineToResponseTextBox(trailer + "Parameter is out of range");
                            break;
                        case 0x05:
                            AppendLineToResponseTextBox(trailer + "The command is not allowed");
                            break;
                        case 0x06:
                            AppendLineToResponseTextBox(trailer + "Parameter is read-only");
                            break;
                        case 0x07:
                            AppendLineToResponseTextBox(trailer + "Parameter is write-only");
                            break;
                        case 0x08:
                            AppendLineToResponseTextBox(trailer + "Unknown error reported");
                            break;
                        case 0x09:
                            AppendLineToResponseTextBox(trailer + "Unknown Command response");
                            break;
                        case 0x0A:
                            AppendLineToResponseTextBox(trailer + "Response from wrong module");
                            break;
                        case 0x0B:
                            AppendLineToResponseTextBox(trailer + "Response / request error");
                            break;
                        default:
                            AppendLineToResponseTextBox(trailer + "Unknown error: " + (statusValue & 0x7F).ToString());
                            break;
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses the value box as hex or decimal according to m_ValueAsHex. In hex mode "FFFFFFFF"
        /// becomes -1 and is sent as "-1".
        /// </summary>
        private void StartWriteCommand(UInt16 canIndex, byte canSubIndex)
        {
            int  param = 0;
            try
            {
                if (m_ValueAsHex)
                {
                    param = int.Parse(CommandRequestTextBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                else
                {
                    param = int.Parse(CommandRequestTextBox.Text);
                }

                // The value is always passed on as a decimal string, whatever the entry format:
                // "FF" in hex mode is sent as "255". A parse failure sends nothing and is logged.
                m_Parent.StartWriteCommandTerminalView(canIndex, canSubIndex, param.ToString());
            }
            catch
            {
                AppendLineToResponseTextBox("Bad command value!");
            }
        }

        /// <summary>
        /// Reports a finished write: logs the decoded status, then a blank separator line that
        /// takes no line number.
        /// </summary>
        public void EndWriteCommandValue(int statusValue)
        {
            try
            {
                WriteStatusValue(statusValue, "Write status: ");

                AppendLineToResponseTextBox("");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both indices are always parsed as hex, whatever the value mode. The main index must fit
        /// 0..FFFF and the sub index 0..FF: "1A00" gives 6656, while a sub index of "100" overflows
        /// and logs "Bad sub index value!" with nothing sent.
        /// </summary>
        private void SendCurrentWriteRequest()
        {
            UInt16 canIndex;
            byte   canSubIndex;

            try
            {
                canIndex = UInt16.Parse(MainIndexTextBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                AppendLineToResponseTextBox("Bad main index value!");
                return;
            }

            try
            {
                canSubIndex = byte.Parse(SubIndexTextBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                AppendLineToResponseTextBox("Bad sub index value!");
                return;
            }
            
            // The echo shows the raw text as typed, not the parsed numbers.
            if (RequestCheckBox.Checked)
            {
                AppendLineToResponseTextBox("Send request: " + MainIndexTextBox.Text + "," + SubIndexTextBox.Text + "  " + CommandRequestTextBox.Text);
            }

            StartWriteCommand(canIndex, canSubIndex);
        }

        /// <summary>
        /// A main index of 0 is dropped silently, with no request and no log line; the write path
        /// has no such check.
        /// </summary>
        private void StartReadCommand(UInt16 canIndex, byte canSubIndex)
        {
            if (canIndex != 0)
            {
                 m_Parent.StartReadCommandTerminalView(canIndex, canSubIndex);
            }
        }

        /// <summary>
        /// Fills the value box and logs the result only when the low 7 status bits are zero. Hex is
        /// checked before real, so with the hex option the integer is shown: 255 appears as "FF"
        /// and -1 as "FFFFFFFF", which hex validation parses back to -1. The status line and a
        /// blank separator are logged in every case.
        /// </summary>
        public void EndReadCommandValue(int resultInt, float resultReal, int statusValue)
        {
            try
            {
                if ((statusValue & 0x7F) == 0)
                {
                    if (m_ValueAsHex)
                    {
                        // Setting the value box text raises its TextChanged handler, so the value
                        // read back is validated and the Send button state is updated as if it had
                        // been typed.
                        CommandRequestTextBox.Text = resultInt.ToString("X");
                        AppendLineToResponseTextBox("Read result : " + resultInt.ToString("X"));
                    }
                    else if (RealRadioButton.Checked)
                    {
                        CommandRequestTextBox.Text = resultReal.ToString();
                        AppendLineToResponseTextBox("Read result : " + resultReal.ToString());
                    }
                    else
                    {
                        CommandRequestTextBox.Text = resultInt.ToString();
                        AppendLineToResponseTextBox("Read result : " + resultInt.ToString());
                    }
                }

                WriteStatusValue(statusValue, "Read status : ");

                AppendLineToResponseTextBox("");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses and checks the indices exactly as SendCurrentWriteRequest does, then echoes the
        /// request if enabled and starts the read.
        /// </summary>
        private void ReadCommandButton_Click(object sender, EventArgs e)
        {
            UInt16 canIndex;
            byte   canSubIndex;

            try
            {
                canIndex = UInt16.Parse(MainIndexTextBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                AppendLineToResponseTextBox("Bad main index value!");
                return;
            }

            try
            {
                canSubIndex = byte.Parse(SubIndexTextBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                AppendLineToResponseTextBox("Bad sub index value!");
                return;
            }

            if (RequestCheckBox.Checked)
            {
                AppendLineToResponseTextBox("Read request: " + MainIndexTextBox.Text + "," + SubIndexTextBox.Text);
            }

            StartReadCommand(canIndex, canSubIndex);
        }

        /// <summary>
        /// Any edit to an index box enables both buttons, even when the value box is invalid;
        /// whether the index itself is valid is only checked on click.
        /// </summary>
        private void MainIndexTextBox_TextChanged(object sender, EventArgs e)
        {
            SendCommandButton.Enabled = true;
            ReadCommandButton.Enabled = true;
            ValueLabel.Enabled        = true;
           
        }

        private void SubIndexTextBox_TextChanged(object sender, EventArgs e)
        {
            SendCommandButton.Enabled = true;
            ReadCommandButton.Enabled = true;
            ValueLabel.Enabled        = true;
        }

        /// <summary>
        /// Does nothing in real mode, where the box is disabled. Send is enabled only when the text
        /// is valid and non-empty; the query counts the characters in the text, so it is the same
        /// as a length test.
        /// </summary>
        private void CommandRequestTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!RealRadioButton.Checked)
            {
                m_currentValueOK = ValidateText(CommandRequestTextBox.Text, "Illegal value!");

                SendCommandButton.Enabled = m_currentValueOK && (from x in CommandRequestTextBox.Text
                                                                 where true
                                                                 select x).Count() != 0;
            }
        }

        private void Int32RadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs both when real mode is checked and when it is unchecked. The box is reset to "0",
        /// and the value box and Send are disabled while real mode is on, so only reads remain
        /// possible.
        /// </summary>
        private void RealRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            CommandRequestTextBox.Text = "0";
            SendCommandButton.Enabled = !RealRadioButton.Checked;
            CommandRequestTextBox.Enabled = !RealRadioButton.Checked;
        }

        /// <summary>
        /// m_ValueAsHex is updated before the text is rewritten, so the TextChanged fired by the
        /// conversion validates the new text in the new base. Decimal "255" becomes "FF" and "-5"
        /// becomes "FFFFFFFB"; going back, "FF" becomes "255". A parse failure leaves the text as
        /// it is.
        /// </summary>
        private void HexRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            m_ValueAsHex = HexRadioButton.Checked;

            try
            {
                // Invalid or empty text is not converted; it stays as typed and is judged again on
                // the next edit.
                if (m_currentValueOK && (CommandRequestTextBox.Text != ""))
                {
                    int j;

                    if (m_ValueAsHex)
                    {
                        j = Int32.Parse(CommandRequestTextBox.Text);

                        CommandRequestTextBox.Text = j.ToString("X");
                    }
                    else
                    {
                        j = Int32.Parse(CommandRequestTextBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier);

                        CommandRequestTextBox.Text = j.ToString("D");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After clearing, numbering starts again at 0001.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            m_CommandResponseTextBoxLineIndex = 0;
            CommandResponceTextBox.Clear();
        }

        /// <summary>
        /// Enter (key value 13) in the value box acts like the Send button; PerformClick raises no
        /// click while the button is disabled, so an invalid value is not sent this way.
        /// </summary>
        private void CommandRequestTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                this.SendCommandButton.PerformClick();
            }
        }

        private void SendCommandButton_Click(object sender, EventArgs e)
        {
            SendCurrentWriteRequest();
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TerminalWindowCAN_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

    }
}
