/*
 * Holds the enums, structs and string constants that the viewer's other classes switch on and
 * compare against; nothing here runs logic, so the values themselves are what callers depend on.
 * BoxType decides, in CommandEditInfoCyc, whether a command value is read from TextBox.Text or
 * from a ComboBox SelectedIndex. SlaveState and MailBoxProto carry EtherCAT register encodings.
 */
using System;
using System.Linq;

namespace EtherCAT_Viewer
{
    /// <summary>
    /// This enum is used to identify ListView type in bw_DoWork
    /// </summary>
    public enum ListViewType
    {
        None,  	    // Do nothing
        Header,     // Update Headers (index,name,number,value,unit)
        Data        // Update Data 
    }

    /// <summary>
    /// Type of GUI box used for a command value
    /// </summary>
    public enum BoxType
    {
        /// <summary>
        /// CommandEditInfoCyc casts its control to TextBox for TxtBox and to ComboBox for any other
        /// value, so a new member would take the ComboBox path.
        /// </summary>
        TxtBox,
        CmbBox
    }

    /// <summary>
    /// Identifies where a selected index change came from
    /// </summary>
    public enum IndexChangedFrom
    {
        CommandOverview,
        CommandGroups,
        CommandNames
    }

    public enum NetOrGros
    {
        Netto,
        Gross
    }

    /// <summary>
    /// Module information
    /// </summary>
    public struct ModuleInfo
    {
        public byte ModuleNumber;
        public string DeviceId;
        public string DecimalPoint;
    }

    /// <summary>
    /// Results returned from device operations
    /// </summary>
    public enum DeviceResult
    {
        /// <summary>
        /// Ok has value 0, so a default or unassigned DeviceResult reads as success; add new
        /// members after it to keep that.
        /// </summary>
        Ok,
        CommandNotFound,
        DeviceCreated,
        DeviceFound,
        DeviceRemoved,
        DeviceTimeout,
        DeviceReadWriteError,
        DeviceReadFilterError,
        DeviceReadError,
        DeviceWriteError,
        DeviceInterfaceFound,
        DeviceAutoSendError,
        DeviceCallbackError,
        DeviceRemoveError,
        NoDevice,
        NoDeviceInterface,
        PortNotOpened,
        PortAlreadyOpened,
        PortAlreadyClosed,
        PortOpenError,
        PortInitError,
        PortCloseError,
        PortWrongBaudrate,
        WriteBadInputPar,
        WriteBadCmdGroup,
        WriteBadCmdERR,
        CanErrorButOK,
        CanErrorNotImplemented,
        CanErrorNotReady,
        CanErrorBaud,
        CanErrorCalNotOpen,
        CanErrorCalId,
        CanErrorCalValue,
        CanErrorTimeOut,
        CanErrorNotStable,
        CanErrorFillParamId,
        CanErrorFillParamValue,
        CanErrorGenValueId,
        CanErrorGenParamValue,
        CanErrorTrigParamId,
        CanErrorTrigParamValue,
        CanErrorGeneral
    }

    /// <summary>
    /// EtherCAT slave states
    /// </summary>
    public enum SlaveState : ushort
    {
        /// <summary>
        /// The low bits hold the state (Init 1, PreOperational 2, Boot 3, SafeOperational 4,
        /// Operational 8) and 0x10 marks an active error. Each _ErrorActive value is the state OR
        /// 0x10; for example, PreOperational_ErrorActive is 0x02 | 0x10 = 0x12. Masking with 0x0F
        /// gives back the base state: 0x18 &amp; 0x0F = 0x08.
        /// </summary>
        Unknow = 0x00,
        Init = 0x01,
        PreOperational = 0x02,
        Boot = 0x03,
        SafeOperational = 0x04,
        Operational = 0x08,
        Ack = 0x10,
        Init_ErrorActive = 0x11,
        PreOperational_ErrorActive = 0x12,
        SafeOperational_ErrorActive = 0x14,
        Operational_ErrorActive = 0x18
    }

    /// <summary>
    /// Use to identify mailbox networt flag
    /// </summary>
    public enum MailBoxProto : ushort
    {
        /// <summary>
        /// Each protocol occupies one bit, so a supported-protocols word is tested with bitwise
        /// AND; a value of 0x000C means CoE (0x0004) and FoE (0x0008).
        /// </summary>
        AoE = 0x0001,
        EoE = 0x0002,
        CoE = 0x0004,
        FoE = 0x0008,
        SoE = 0x0010,
        VoE = 0x0020
    }

    public struct DeviceName
    {
        /// <summary>
        /// Identifiers are digit strings, not numbers, so they are compared as strings, and no two
        /// id values in this struct are equal.
        /// </summary>
        public const string EGM187_Name = "EGM 187";
        public const string EGM187_ID = "1870";

        public const string DAD143_Name = "DAD 143";
        public const string DAD143_CHW_ID = "1430";
        public const string DAD143_FIL_ID = "1434";
        public const string DAD143_FIL36_ID = "1436";

        public const string LDB151_CHW_ID = "1510";
        public const string LDB151_FIL_ID = "1514";
        public const string LDB151_FIL16_ID = "1516";

        public const string LDB152_CHW_ID = "1520";
        public const string LDB152_FIL_ID = "1524";
        public const string LDB152_FIL26_ID = "1526";

        public const string LDM64_CHW_ID = "6410";
        public const string LDM64_FIL_ID = "6414";
        public const string LDM64_FIL16_ID = "6416";

        public const string LDU179_CHW_ID = "1790";
    }

    public enum HardwareType
    {
        CanOpen,
        ComPort,
        ModBus,
        LanBus,
        ProfiBus,
        ModBusRtu
    }

    public struct Product
    {
        public const string Name = "EtherCAT Viewer";
    }

    public struct Company
    {
        public const string Name = "TelreDor";
    }

    public struct Protect
    {
        public const string Std = "Std";
        public const string Tac = "Tac";
        public const string HBI = "HBI";
    }

    public struct FilterModeStr
    {
        public const string IIR = "IIR";
        public const string FIR = "FIR";
    }
}
