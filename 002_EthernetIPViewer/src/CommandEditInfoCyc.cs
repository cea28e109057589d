/*
 * Ties one command to its label and its edit control on a command row, and tracks whether the
 * typed value parses, whether it lies within the device's Min..Max, and whether it has been
 * edited. UpdateValueBox and ReadValueBox move a value between a string and either a TextBox's
 * text or a ComboBox's selected index. ValidateChange parses the text and calls ValidateRange to
 * set Range_Ok, and CheckRangeOk then reads those flags to decide whether the edit may stand. Each
 * method but the constructor catches its own exceptions, so a failure shows only as unchanged
 * flags, an empty result or a message box.
 */
using System;
using System.Windows.Forms;

namespace Ethernet_IP_Viewer
{
  // This class is to support the Command Edit Info Cyc 
  public class CommandEditInfoCyc
  {
    public CommandInfo CmdInfo;
    public string ReadValue;        // Holds received value from  device
    public Label CommandLabel;    // The command label (on command row)
    public object CommandObjectBox;     // EditBox = TextBox or ComboBox (on command row)
    public bool Value_Ok;           // Value is ok = Command value and is OK (default = true)
    public bool Range_Ok;           // Value is ok if command value is within spec.
    public bool ValueChanged;     // Used if the command is changed
    public BoxType UsedBox;       // Used command objectbox  = TextBox / ComboBox

    public CommandEditInfoCyc(CommandInfo cmdInfo, Label commandLabel, object commandTextBox, BoxType usedBox)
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
    public void UpdateValueBox(string value)
    {
      try
      {
        // For a ComboBox the string is parsed as an index, so "2" selects the third item; a
        // non-number or out-of-range index throws and is ignored, leaving the box as it was.
        if (UsedBox == BoxType.TxtBox)
        { ((TextBox)(CommandObjectBox)).Text = value; }
        else
        { ((ComboBox)(CommandObjectBox)).SelectedIndex = int.Parse(value); }
      }
      catch
      {
      }
    }
    public string ReadValueBox()
    {
      try
      {
        if (UsedBox == BoxType.TxtBox)
        { return ((TextBox)(CommandObjectBox)).Text; }
        else
        { return ((ComboBox)(CommandObjectBox)).SelectedIndex.ToString(); }
      }
      catch
      {
      }
      return "";
    }
    public void ValidateChange(BoxType usedBox, bool asInt, int adjustmentFactor)
    {
      try
      {
        // A lone "-" skips parsing and range checking, so it still ends with Value_Ok and
        // ValueChanged set to true.
        if (UsedBox == BoxType.TxtBox && ((TextBox)(CommandObjectBox)).Text != "-")
        {
          if (asInt == true)
          {
            int value = int.Parse(((TextBox)(CommandObjectBox)).Text);
            // Set before ValidateRange because that method only checks the range while Value_Ok is
            // true.
            Value_Ok = true;
            ValidateRange(value, usedBox);
          }
          else
          {
            float value = float.Parse(((TextBox)(CommandObjectBox)).Text);
            Value_Ok = true;
            // The float is scaled to an int before the range check, e.g. text "1.5" with
            // adjustmentFactor 100 gives 150.
            ValidateRange(Convert.ToInt32(value * adjustmentFactor), usedBox);
          }
        }
        Value_Ok = true;
        ValueChanged = true;
      }
      catch
      {
        // Empty text raises no message and leaves Value_Ok at its previous value; a ComboBox
        // failure is marked invalid silently.
        if (UsedBox == BoxType.TxtBox)
        {
          if (((TextBox)(CommandObjectBox)).Text != "")
          {
            Value_Ok = false;
            System.Windows.Forms.MessageBox.Show("Illegal '" + CmdInfo.CmdTxt + "' value");
          }
        }
        else
        {
          Value_Ok = false;
        }
      }
    }
    public bool CheckRangeOk(object sender)
    {
      try
      {
        if (ValueChanged && !Range_Ok)
        {
          // When the sender is this row's own edit box the out-of-range value is accepted; any
          // other sender gets the message and false.
          if (sender != null && sender == CommandObjectBox)
          { return true; }           // Accept Edit and save
          else
          {
            System.Windows.Forms.MessageBox.Show(CmdInfo.CmdTxt + " value is out of range!\r\nValid range is " + CmdInfo.deviceCanCommand.Min + " to " + CmdInfo.deviceCanCommand.Max);

            return false;
          }

        }
        return true;  // No errors or value Ok
      }
      catch
      {
      }
      return false;
    }
    public void ValidateRange(int value, BoxType usedBox)
    {
      try
      {
        if (CommandLabel.Enabled)
        {
          if (Value_Ok)
          {
            if (usedBox == BoxType.TxtBox)
            {
              // Both bounds are inclusive and are parsed from the command info on each call; if
              // either fails to parse, Range_Ok keeps its previous value.
              Range_Ok = (value >= int.Parse(CmdInfo.deviceCanCommand.Min)) && (value <= int.Parse(CmdInfo.deviceCanCommand.Max));
            }
          }
        }
      }
      catch {}
    }
  }
}
