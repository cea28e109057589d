using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Modbus_TCP_Viewer
{
    /// <summary>
    /// A RichTextBox that prints its text page by page.
    /// </summary>
    public class RichTextBoxPrintCtrl : RichTextBox
    {
        /// <summary>
        /// Draws the text from charFrom (up to charTo) line by line onto the page, within its
        /// margins, in the box's font. Returns the index of the first character that did not fit;
        /// a page always takes at least one line, so printing ends.
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            StringFormat format = new StringFormat(StringFormatFlags.NoClip);
            format.SetTabStops(0, new float[] { 40, 40, 40, 40, 40, 40, 40, 40 });
            float y = bounds.Top;
            int index = charFrom;

            while (index < charTo)
            {
                int end = Text.IndexOf('\n', index, charTo - index);
                int next = (end < 0) ? charTo : end + 1;
                string line = Text.Substring(index, next - index).TrimEnd('\r', '\n');
                float height = e.Graphics.MeasureString(line == "" ? " " : line, Font, bounds.Width, format).Height;
                if ((y + height > bounds.Bottom) && (index > charFrom))
                {
                    break;
                }
                e.Graphics.DrawString(line, Font, Brushes.Black, new RectangleF(bounds.Left, y, bounds.Width, height), format);
                y += height;
                index = next;
            }
            return index;
        }
    }
}
