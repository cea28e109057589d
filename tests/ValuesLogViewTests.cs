/*
 * Tests the Values Log View, which lists each parameter as "name<tab>= value". The first test
 * opens the view from the connected service dialog. The other tests build it directly from a
 * generated parameter list and check the align toggle, the font dialog, saving in both formats,
 * and paging through the print handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EtherCAT_Viewer;
using Modbus_TCP_Viewer;
using Xunit;

namespace Viewers.Tests
{
    /// <summary>
    /// The Values Log View of the Service Commands dialog's parameter list.
    /// </summary>
    [Collection("UI")]
    public class ValuesLogViewTests
    {
        /// <summary>
        /// Builds a ListView that is never shown, with rows "Parameter i" and "Value i" for i from
        /// 0 to rows - 1.
        /// </summary>
        static ListView Parameters(int rows)
        {
            ListView list = new ListView();
            for (int i = 0; i < rows; i++)
            {
                ListViewItem item = new ListViewItem("Parameter " + i);
                item.SubItems.Add("Value " + i);
                list.Items.Add(item);
            }
            return list;
        }

        [Fact]
        public void ServiceCommandsOpensTheLogOfTheListedParameters()
        {
            using (new DeviceStandIn("--type egm --serial " + ServiceCommandsTests.Port))
            using (EtherCAT_Viewer.MainForm parent = new EtherCAT_Viewer.MainForm())
            {
                EGM_Settings settings = ServiceCommandsTests.Open(parent, 1);
                UI.Click(settings, "ConnectDeviceButton_Click");

                string log = null;
                // The view opens modally, so the answer callback reads its text and closes it;
                // only then does the click return.
                UI.Modal(() => UI.Click(settings, "ValuesLogViewButton_Click"), view =>
                {
                    log = UI.Get<RichTextBox>(view, "ValuesLogRichTextBox").Text;
                    view.Close();
                });
                // Strips "\r", so the check holds whichever line ending the box uses.
                Assert.StartsWith("Service Parameters for EGM 187\n", log.Replace("\r", ""));
                Assert.Contains("Network Address\t= 192.168.0.100", log);
                Assert.Contains("Version Number\t= 2.01", log);
                settings.Close();
            }
        }

        [Fact]
        public void AlignFontAndSaveKeepEveryLine()
        {
            using (ValuesLogView view = new ValuesLogView("DAD 143", Parameters(12)))
            {
                view.Show();
                RichTextBoxPrintCtrl box = UI.Get<RichTextBoxPrintCtrl>(view, "ValuesLogRichTextBox");
                Assert.Contains("Parameter 3\t= Value 3", box.Text);
                UI.Get<CheckBox>(view, "AlignCheckBox").Checked = false;
                // Unchecking align replaces the tab before "=" with a single space.
                Assert.Contains("Parameter 3 = Value 3", box.Text);

                // The font dialog is closed without a choice, and a 14 pt monospace font is then
                // set directly.
                UI.Modal(() => UI.Click(view, "SetFontButton_Click"), dialog =>
                {
                    dialog.Close();
                });
                box.Font = new Font(FontFamily.GenericMonospace, 14);
                UI.Get<CheckBox>(view, "AlignCheckBox").Checked = true;

                string folder = Path.Combine(Path.GetTempPath(), "values-log");
                Directory.CreateDirectory(folder);
                // The file extension decides the format: only the .rtf file may start with the RTF
                // header. Both files must keep all 12 rows.
                foreach (string name in new[] { "log.rtf", "log.txt" })
                {
                    string file = Path.Combine(folder, name);
                    UI.Modal(() => UI.Click(view, "SaveTextButton_Click"), dialog => SaveAs(dialog, file));
                    string saved = File.ReadAllText(file);
                    Assert.True(Enumerable.Range(0, 12).All(i => saved.Contains("Parameter " + i) && saved.Contains("Value " + i)), saved);
                    Assert.Equal(name.EndsWith(".rtf"), saved.StartsWith("{\\rtf"));
                }
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Types the file name into the save dialog and presses Save.
        /// </summary>
        static void SaveAs(Form dialog, string file)
        {
            // Collects every nested control recursively, because the file-name box and the Save
            // button sit below the dialog's top level.
            List<Control> all = new List<Control>();
            Action<Control> walk = null;
            walk = c => { all.Add(c); foreach (Control child in c.Controls) walk(child); };
            walk(dialog);
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            // Strips "&", which marks the mnemonic letter in the button caption.
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
        }

        [Fact]
        public void PrintGoesOverAsManyPagesAsNeededAndStops()
        {
            using (ValuesLogView view = new ValuesLogView("DAD 143", Parameters(150)))
            using (Bitmap page = new Bitmap(827, 1169))
            using (Graphics graphics = Graphics.FromImage(page))
            {
                view.Show();
                // What PrintDocument.Print does with the view's handlers, one page after another
                // (no printer is installed here)
                UI.Call(view, "document_BeginPrint", view, new PrintEventArgs());
                // Calls BeginPrint once, then calls PrintPage with fresh arguments until
                // HasMorePages is false. The cap of 100 ends a runaway loop, which InRange then
                // fails.
                int pages = 0;
                PrintPageEventArgs e;
                do
                {
                    // Leaves a 100-pixel margin on each side of the 827 by 1169 page: 100 + 627 =
                    // 727, which leaves 100 on the right.
                    e = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null);
                    UI.Call(view, "document_PrintPage", view, e);
                    pages++;
                }
                while (e.HasMorePages && pages < 100);

                RichTextBoxPrintCtrl box = UI.Get<RichTextBoxPrintCtrl>(view, "ValuesLogRichTextBox");
                // m_CheckPrint must reach the text length, meaning every character was printed.
                Assert.Equal(box.TextLength, UI.Get<int>(view, "m_CheckPrint"));
                // 150 rows must need at least two pages but no more than 20.
                Assert.InRange(pages, 2, 20);
            }
        }
    }
}
