using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EtherCAT_Viewer
{
    /// <summary>
    /// The native EtherCAT master wrapper library (libECAT_Master, on Windows ECAT_Master.dll,
    /// which runs on Npcap). A missing library raises DllNotFoundException at the first call.
    /// </summary>
    public static class ECAT_Driver
    {
        private const string Library = "ECAT_Master";

        /// <summary>
        /// Starts the master on the adapter ("\Device\NPF_" + adapter id) and scans the bus.
        /// Returns the number of slaves found.
        /// </summary>
        [DllImport(Library, CharSet = CharSet.Ansi)]
        public static extern int StartActivity(string adapter, int delayMs);

        [DllImport(Library)]
        public static extern int Run(SlaveState state);

        [DllImport(Library)]
        public static extern void StopActivity();

        [DllImport(Library)]
        public static extern int GetDevicesNumber();

        /// <summary>
        /// Reads the identification of a slave (1-based bus position); non-zero on success.
        /// </summary>
        [DllImport(Library)]
        public static extern int GetDeviceIdentification(uint device);

        /// <summary>
        /// One identification parameter of a slave as text; non-zero on success.
        /// </summary>
        [DllImport(Library, CharSet = CharSet.Ansi)]
        public static extern int GetDeviceInfo(uint device, DeviceInfoParam param, StringBuilder value, int size);

        [DllImport(Library)]
        public static extern int GetInput(uint device, byte[] buffer);

        [DllImport(Library)]
        public static extern int SetOutput(uint device, byte[] buffer);

        /// <summary>
        /// CoE SDO upload of index/subindex; non-zero on success.
        /// </summary>
        [DllImport(Library)]
        public static extern int ReadPDO(uint device, UInt16 index, byte subindex, ref int size, byte[] buffer);

        /// <summary>
        /// CoE SDO download of index/subindex; non-zero on success.
        /// </summary>
        [DllImport(Library)]
        public static extern int WritePDO(uint device, UInt16 index, byte subindex, int size, byte[] buffer);

        /// <summary>
        /// Returns one identification parameter of a slave, or "" when there is none.
        /// </summary>
        public static string GetDeviceInfo(uint device, DeviceInfoParam param)
        {
            StringBuilder value = new StringBuilder(64);
            if (GetDeviceInfo(device, param, value, value.Capacity) != 0)
            {
                return value.ToString();
            }
            return "";
        }
    }
}
