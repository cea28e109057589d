/*
 * Checks the EtherNet/IP command path from a console. It builds a MainForm with a
 * CommandSelectorCANexp around it, then reads one command through a CommandEditInfo row. It writes
 * the next value back, reads it again, tries an entry outside the device, and closes the session.
 */
using System;
using System.Windows.Forms;
using Ethernet_IP_Viewer;

namespace EthernetIP_Example
{
    // Reads and writes a command through CommandEditInfo rows over EtherNet/IP. Start the
    // device stand-in first (stubs/bin/devsim --type dad --eip 44818); the device address is the
    // IpAddress setting of the EtherNet/IP Viewer (Ethernet_IP_Viewer.dll.config).
    static class Program
    {
        /// <summary>
        /// Pairs a CommandInfo with its DeviceCanCommand row, filed under device id 1430 as USINT.
        /// MainForm.SendCommand takes Index and Subindex from that row.
        /// </summary>
        static CommandInfo Command(string name, string code, string access, string group, string index, string subindex, string min, string max)
        {
            CommandInfo command = new CommandInfo(new string[] { name, name, code + " - " + name, access, group, "Std", "", code });
            command.deviceCanCommand = new DeviceCanCommand(new string[] { "1430", name, index, subindex, "USINT", min, max });
            return command;
        }

        static void Main()
        {
            // The constructor opens no connection. SendCommand opens the session when none is
            // open.
            MainForm mainForm = new MainForm();
            CommandSelectorCANexp selector = new CommandSelectorCANexp(mainForm);
            Console.WriteLine("Device " + mainForm.m_DeviceName + " at " + mainForm.m_IpAddress);

            TextBox valueBox = new TextBox();
            CommandEditInfo filter = new CommandEditInfo(Command("Filter value", "FL", "RW", "Filter", "2400", "02", "0", "9"), new Label(), valueBox, BoxType.TxtBox);
            if (!filter.InitReadValues(selector))
            {
                Console.WriteLine("Read FL: failed");
                return;
            }
            Console.WriteLine("Read FL: " + filter.ReadValue);

            // A read of 9 writes 0 and a read of 4 writes 5, so the value stays within the row's 0
            // to 9 limits. int.Parse throws if ReadValue isn't integer text.
            filter.UpdateValueBox(((int.Parse(filter.ReadValue) + 1) % 10).ToString());
            filter.ValidateChange(BoxType.TxtBox, true, 1);
            // Prints "done" only when WriteValues returns true and ValueChanged is false
            // afterwards.
            Console.WriteLine("Write FL " + filter.ReadValueBox() + ": " + (filter.WriteValues(selector, filter.ReadValueBox(), false) && !filter.ValueChanged ? "done" : "failed"));
            filter.UpdateReadValues(selector);
            Console.WriteLine("Read FL again: " + filter.ReadValue);

            CommandEditInfo missing = new CommandEditInfo(Command("Not held", "XX", "RW", "Filter", "2400", "7F", "0", "9"), new Label(), new TextBox(), BoxType.TxtBox);
            missing.CommandLabel.Enabled = false;
            Console.WriteLine("Read an entry the device does not hold: " + (missing.InitReadValues(selector) ? "read" : "error status, row stays disabled (enabled: " + missing.CommandLabel.Enabled + ")"));
            // Sends UnRegisterSession if a stream exists, then closes the TCP client.
            mainForm.CloseSession();
        }
    }
}
