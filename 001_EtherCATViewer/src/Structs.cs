using System;

namespace EtherCAT_Viewer
{
    /// <summary>
    /// The implicit values 0 to 4 follow the order of the members.
    /// </summary>
    public enum Parity{
        none,
        odd,
        even,
        mark,
        space
    }

    public enum StopBits{
        one,
        onePointFive,
        two
    }

    /// <summary>
    /// struktura koja je potrebna da bismo spremali podatke koji moraju biti spremljeni da se port može otvoriti, zvate se
    /// port parametri.
    /// </summary>
    [Serializable]
    public struct PortInfo
    {
        /// <summary>
        /// The struct is serializable, so renaming these fields breaks settings that were saved
        /// earlier.
        /// </summary>
        public HardwareType hardwareType;
        public string comPort;
        public string servicePortStr;
        public int comBaudRate;
        public string baudRateStr;
        public string ipAddressStr;
        public string ipPortStr;
    }
}
