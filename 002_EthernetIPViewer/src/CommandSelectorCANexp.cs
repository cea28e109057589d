using System.Windows.Forms;

namespace Ethernet_IP_Viewer
{
    /// <summary>
    /// The explicit commands dialog; its command edit rows (CommandEditInfo) read and write
    /// through m_Parent.
    /// </summary>
    public class CommandSelectorCANexp : Form
    {
        public MainForm m_Parent;

        public CommandSelectorCANexp(MainForm parent)
        {
            m_Parent = parent;
        }
    }
}
