/*
 * Shows the name and value pairs from the first two sub-items of each row of a ListView the caller
 * passes in, as text in a rich text box, and lets the user align the '=' signs, change the font,
 * save as RTF or plain text, and print. Alignment takes two passes: the text is built with a plain
 * " = ", CalculateEqualPos measures where the rightmost '=' falls in pixels, and the text is
 * rebuilt with a tab before each '=' and a tab stop at that position. The form's Load event and
 * every later change rebuild the text in this order.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Linq;

namespace Modbus_TCP_Viewer
{
    public partial class ValuesLogView : Form
    {
        private string m_DeviceName;
        /// <summary>
        /// Pixel X of the rightmost '=' from the last measurement, used as the tab stop for aligned
        /// text; it is 0 if measuring failed.
        /// </summary>
        private int m_PositionOfEqual;
        /// <summary>
        /// Tab stop in pixels for the leading indent tab on each parameter line.
        /// </summary>
        private int m_PositionOfindent = 20;
        /// <summary>
        /// Character index where the next printed page starts; it carries over from one PrintPage
        /// call to the next within a job.
        /// </summary>
        private int m_CheckPrint;
        private PrintDocument printDocument = new PrintDocument();
        ListView m_GeneralParametersListView;

        public ValuesLogView(string deviceName, ListView generalParametersListView)
        {
            m_GeneralParametersListView = generalParametersListView;
            m_DeviceName = deviceName;
            InitializeComponent();
            printDocument.BeginPrint += document_BeginPrint;
            printDocument.PrintPage += document_PrintPage;
            this.Text = this.Text + " for " + m_DeviceName;
        }

        private void ValuesLogView_Load(object sender, EventArgs e)
        {
            LoadCommandParameterValues(false, false);
            AlignCheckBox.Checked = true;
        }

        /// <summary>
        /// Exact, case-sensitive match against nine two-letter codes; any other string, including
        /// lower case, returns false.
        /// </summary>
        private bool ExcludeCommand(string command)
        {
            switch (command)
            {
                case "CL":
                case "OP":
                case "GL":
                case "GW":
                case "GI":
                case "IH":
                case "LI":
                case "NA":
                case "PI":
                    return true;
                default:
                    return false;
            }

        }

        private void CalculateEqualPos()
        {
            int MostRight = 0;
            try
            {
                // Only the first '=' on each line is measured. The input must be the unaligned
                // text, so each X reflects the width of its name; for example, with "A = 1" and
                // "Longer = 2" the second line's '=' sets the stop.
                for (int index = 0; index < ValuesLogRichTextBox.Lines.Count(); index++)
                {
                    if (ValuesLogRichTextBox.Lines[index].Contains('='))
                    {
                        int textIndex = ValuesLogRichTextBox.GetFirstCharIndexFromLine(index) + ValuesLogRichTextBox.Lines[index].IndexOf('=');
                        System.Drawing.Point PointEqualPos = ValuesLogRichTextBox.GetPositionFromCharIndex(textIndex);
                        if (MostRight < PointEqualPos.X)
                            MostRight = PointEqualPos.X;
                    }
                }
                m_PositionOfEqual = MostRight;
            }
            catch
            {
                // Any failure while measuring sets the stop to 0 and does not rethrow.
                m_PositionOfEqual = 0;
            }
        }

        private void LoadCommandParameterValues(bool useTab, bool savingPlainText)
        {
            try
            {
                // A plain-text save writes three spaces instead of the leading tab. The tab before
                // '=' still depends only on useTab.
                string indent = savingPlainText ? "   " : "\t";
                // The TextBox only collects the text through AppendText and is never shown.
                TextBox txtBoxContents = new TextBox();
                txtBoxContents.Text = "Service Parameters for " + m_DeviceName + "\r\n\r\n";
                foreach (ListViewItem item in m_GeneralParametersListView.Items)
                {
                    // A row with fewer than two sub-items throws here. The empty catch then leaves
                    // the rich text box holding its previous text, because the box has not been
                    // cleared yet.
                    txtBoxContents.AppendText(indent + item.SubItems[0].Text + (useTab ? "\t= " : " = ") + item.SubItems[1].Text + "\r\n" );
                }

                txtBoxContents.AppendText("\r\n");

                ValuesLogRichTextBox.Text = "";
                // Aligned text sends the tab before "= " to m_PositionOfEqual. Unaligned text has
                // no such tab, so every stop is set to the indent.
                if(useTab)
                    ValuesLogRichTextBox.SelectionTabs = new int[] { m_PositionOfindent, m_PositionOfEqual, m_PositionOfEqual, m_PositionOfEqual };
                else
                    ValuesLogRichTextBox.SelectionTabs = new int[] { m_PositionOfindent, m_PositionOfindent, m_PositionOfindent, m_PositionOfindent };

                ValuesLogRichTextBox.Text = txtBoxContents.Text;
            }
            catch
            {
            }
        }

        void document_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resetting here makes each print job start from the first character.
            m_CheckPrint = 0;
        }

        void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            m_CheckPrint = ValuesLogRichTextBox.Print(m_CheckPrint, ValuesLogRichTextBox.TextLength, e);

            // Pages continue until the index that Print returns reaches the end of the text.
            if (m_CheckPrint < ValuesLogRichTextBox.TextLength)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }

        private void SaveTextButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();

            try
            {
                saveFileDlg.Filter = "Rich Text file (*.rtf)|*.rtf" + "|" + "Plain Text file (*.txt)|*.txt";
                saveFileDlg.RestoreDirectory = true;
                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    // Only ".rtf", in any case, keeps the formatting.
                    if (string.Equals(System.IO.Path.GetExtension(saveFileDlg.FileName), ".rtf", StringComparison.OrdinalIgnoreCase))
                    {
                        ValuesLogRichTextBox.SaveFile(saveFileDlg.FileName, RichTextBoxStreamType.RichText);
                    }
                    else
                    {
                        // Any extension other than ".rtf", in any case, is saved as plain text. The
                        // view is then rebuilt with tab indents.
                        LoadCommandParameterValues(AlignCheckBox.Checked, true);
                        ValuesLogRichTextBox.SaveFile(saveFileDlg.FileName, RichTextBoxStreamType.PlainText);
                        // Rebuilds the on-screen text again so it goes back to tab indents after
                        // the plain-text save.
                        LoadCommandParameterValues(AlignCheckBox.Checked, false);
                    }
                }
            }
            catch
            {
                // A failure in the dialog, in the save or in either rebuild shows this message.
                MessageBox.Show("Error saving Log View file");
            }
        }

        private void PrinterButton_Click(object sender, EventArgs e)
        {
            PrintDialog printDlg = new PrintDialog();
            // The shared PrintDocument raises BeginPrint and then PrintPage for each page, through
            // the handlers attached in the constructor.
            printDlg.Document = printDocument;
            if (printDlg.ShowDialog() == DialogResult.OK)
            {
                printDocument.Print();
            }
        }

        private void SetFontButton_Click(object sender, EventArgs e)
        {
            FontDialog ChangeFontDlg = new FontDialog();
            ChangeFontDlg.Font = ValuesLogRichTextBox.Font;
            if (ChangeFontDlg.ShowDialog() == DialogResult.OK)
            {
                ValuesLogRichTextBox.Font = ChangeFontDlg.Font;
            }
            // This rebuild runs even if the dialog was cancelled. The unaligned text is rebuilt
            // first so that the '=' positions are measured again with the new font's widths before
            // the aligned text is rebuilt.
            LoadCommandParameterValues(false, false);
            if (AlignCheckBox.Checked)
            {
                CalculateEqualPos();
                LoadCommandParameterValues(true, false);
            }
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AlignCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (AlignCheckBox.Checked)
            {
                CalculateEqualPos();
            }
            // When the box is unchecked, this rebuild leaves the stored '=' position as it was and
            // does not use it.
            LoadCommandParameterValues(AlignCheckBox.Checked, false);
        }
    }
}
