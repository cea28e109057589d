using System.Windows.Forms;
namespace EtherCAT_Viewer
{
    /// <summary>
    /// Metoden til at evaluere om en inputIledt værdi er valid i forhold til det der læses fra vægten er lavet på denne måde så denne klasse genbruges i forskellige view 
    /// Kald ValidateChange til validering af værdier
    /// </summary>
    public class CommandEditInfoCyc
    {
        #region Variable
        /// <summary>
        /// Variable som beskriver Devices Commands i forskellige views
        /// ReadValue = Værdien læst fra vægten
        /// </summary>
        public CommandInfo CmdInfo;
        /// <summary>
        /// ReadValue starts as an empty string and is never assigned inside this class; the owning
        /// view fills it with the value read from the device.
        /// </summary>
        public string ReadValue;
        public Label CommandLabel;
        public object CommandObjectBox;
        /// <summary>
        /// Value_Ok, Range_Ok and ValueChanged are read by CheckRangeOk, so they must be set by
        /// ValidateChange before the range check is asked.
        /// </summary>
        public bool Value_Ok;
        public bool Range_Ok;
        public bool ValueChanged;
        public BoxType UsedBox;
        #endregion

        #region Contructors
        /// <summary>
        /// Value_Ok and Range_Ok start true and ValueChanged false, so a box that was never edited
        /// passes CheckRangeOk without a message.
        /// </summary>
        public CommandEditInfoCyc(CommandInfo cmdInfo, Label commandLabel, object commandTextBox, BoxType usedBox)
        {
            CmdInfo = cmdInfo;        // Device Command Info
            CommandLabel = commandLabel;
            CommandObjectBox = commandTextBox;
            ReadValue = "";           // Værdi læst fra device
            UsedBox = usedBox;
            Value_Ok = true;
            Range_Ok = true;
            ValueChanged = false;
        }
        #endregion

        #region public methods
        /// <summary>
        /// skriv indlaest vaerdi til GUI boks
        /// </summary>
        /// <param name="value"></param>
        public void UpdateValueBox(string value)
        {
            // A failed cast or int.Parse is swallowed, so a value that does not fit the box leaves
            // the box unchanged with no error shown.
            try
            {
                // For a combo box the value must be the item index as a decimal string, e.g. "2"
                // selects the third item.
                if (UsedBox == BoxType.TxtBox)
                    ((TextBox)CommandObjectBox).Text = value;
                else
                    ((ComboBox)CommandObjectBox).SelectedIndex = int.Parse(value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// læs vaerdien i en GUI boks
        /// </summary>
        /// <returns></returns>
        public string ReadValueBox()
        {
            // A combo box returns its SelectedIndex as text, so "-1" comes back when nothing is
            // selected.
            try
            {
                if (UsedBox == BoxType.TxtBox)
                    return ((TextBox)CommandObjectBox).Text;
                else
                    return ((ComboBox)CommandObjectBox).SelectedIndex.ToString();
            }
            catch
            {
            }
            // Only reached when the cast inside the try throws; the caller gets an empty string.
            return "";
        }

        /// <summary>
        /// Valider at den indtastede værdi har det korrekte format 
        /// </summary>
        /// <param name="usedBox">Textbox eller Combobox</param>
        /// <param name="asInt"> overfør som int</param>
        /// <param name="adjustmentFactor"></param>
        public void ValidateChange(BoxType usedBox, bool asInt, int adjustmentFactor)
        {
            try
            {
                // er det en textbox
                if ((UsedBox == BoxType.TxtBox) && (((TextBox)CommandObjectBox).Text != "-"))
                {
                    //Should value be sent as int or float
                    if (asInt)
                    {
                        // int.Parse throws on empty, non-numeric or out-of-range text, which lands
                        // in the catch and clears Value_Ok.
                        int check = int.Parse(((TextBox)CommandObjectBox).Text);
                        Value_Ok = true;
                        ValidateRange(check,usedBox);
                    }
                    else
                    {
                        // float.Parse uses the current culture, so the decimal separator must
                        // match the Windows regional settings.
                        float checkVal = float.Parse(((TextBox)CommandObjectBox).Text);
                        Value_Ok = true;
                        // The float is scaled to an integer before the range check, e.g. "12.5"
                        // with factor 10 becomes 125; Convert.ToInt32 rounds half to even and
                        // throws on overflow, which is caught below.
                        ValidateRange(System.Convert.ToInt32(checkVal * adjustmentFactor), usedBox);
                    }
                }
                // Reached also for combo boxes and for a lone "-", so both count as a valid
                // change.
                Value_Ok = true;
                ValueChanged = true;
            }
            catch
            {
                // Empty text in a text box is not reported and leaves Value_Ok as it was.
                if (UsedBox == BoxType.TxtBox)
                {
                    if (((TextBox)CommandObjectBox).Text != "")
                    {
                        Value_Ok = false;
                        MessageBox.Show("Illegal '" + CmdInfo.CmdTxt + "' value");
                    }
                }
                else
                    Value_Ok = false;
            }
        }

        /// <summary>
        /// Check om værdien ligger inden for grænseværdierne
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        public bool CheckRangeOk(object sender)
        {
            try
            {
                // A message is shown only after an edit that failed the range check.
                if (ValueChanged && (!Range_Ok))
                {
                    // When focus is still on the same box the message is held back, so it is not
                    // shown while the user is typing in it.
                    if ((sender != null) && (sender == CommandObjectBox))
                        return true;
                    else
                    {
                        MessageBox.Show(CmdInfo.CmdTxt + " value is out of range!\r\nValid range is " + CmdInfo.deviceCanCommand.Min + " to " + CmdInfo.deviceCanCommand.Max);
                        return false;
                    }
                }
                else
                    return true;
            }
            catch
            {
            }
            // Only reached when the check throws, for instance if CmdInfo or its limits are
            // missing, and then the value counts as not ok.
            return false;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Range_Ok is only updated for an enabled text box that already parsed as valid; otherwise
        /// it keeps its previous state.
        /// </summary>
        public void ValidateRange(int value,BoxType usedBox)
        {
            try
            {
                // Min and Max are parsed as integers and both are inclusive; if either is not an
                // integer the exception is swallowed and Range_Ok stays unchanged.
                if (CommandLabel.Enabled && Value_Ok && (usedBox == BoxType.TxtBox))
                    Range_Ok = (value >= int.Parse(CmdInfo.deviceCanCommand.Min)) && (!(value > int.Parse(CmdInfo.deviceCanCommand.Max)));
            }
            catch
            {
            }
        }
        #endregion

    }
 }
