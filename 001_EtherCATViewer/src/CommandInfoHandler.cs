using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EtherCAT_Viewer
{
    /// <summary>
    /// Holds the command list (one row per command, CommandInfo columns) and the device list
    /// (one row per device id and command, DeviceCanCommand columns), read from the text files
    /// beside the program, and filters them for a device and a command group.
    /// </summary>
    public class CommandInfoHandler
    {
        public const string CommandListFile = "CommandList.txt";
        public const string DeviceListFile = "DeviceList.txt";

        private CommandInfo[] m_CommandInfoList;
        private DeviceCanCommand[] m_DeviceCanCommandList;

        public CommandInfoHandler()
        {
            m_CommandInfoList = new CommandInfo[0];
            m_DeviceCanCommandList = new DeviceCanCommand[0];
        }

        /// <summary>
        /// Reads both lists; rows are separated by ';'. False when a list is missing or a row
        /// can't be read.
        /// </summary>
        public bool InitInfoLists()
        {
            try
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                m_CommandInfoList = ReadRows(Path.Combine(folder, CommandListFile))
                    .Select(row => new CommandInfo(row)).ToArray();
                m_DeviceCanCommandList = ReadRows(Path.Combine(folder, DeviceListFile))
                    .Select(row => new DeviceCanCommand(row)).ToArray();
                return true;
            }
            catch
            {
            }
            return false;
        }

        private static IEnumerable<string[]> ReadRows(string fileName)
        {
            return File.ReadAllLines(fileName).Where(line => line.Trim() != "").Select(line => line.Split(';'));
        }

        /// <summary>
        /// The commands that the device list holds for this device id, in device list order, each
        /// with its deviceCanCommand filled.
        /// </summary>
        public CommandInfo[] GetFilteredCommandCanList(string deviceId)
        {
            List<CommandInfo> list = new List<CommandInfo>();
            foreach (DeviceCanCommand deviceCanCommand in m_DeviceCanCommandList.Where(row => row.ID == deviceId))
            {
                foreach (CommandInfo commandInfo in m_CommandInfoList.Where(cmd => cmd.CommandName == deviceCanCommand.CommandName))
                {
                    CommandInfo filtered = commandInfo;
                    filtered.deviceCanCommand = deviceCanCommand;
                    list.Add(filtered);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// The command groups of the list, each once, in the order they first appear.
        /// </summary>
        public string[] GetFilteredCommandGroupList(CommandInfo[] list)
        {
            return list.Select(cmd => cmd.CmdGroup).Distinct().ToArray();
        }

        public CommandInfo[] GetFilteredCommandInfoListForGroup(CommandInfo[] list, string group)
        {
            return list.Where(cmd => cmd.CmdGroup == group).ToArray();
        }
    }
}
