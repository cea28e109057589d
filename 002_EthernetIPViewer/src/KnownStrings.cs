/*
 * Holds shared constants, small data structs, enums and delegates: reply markers, command
 * mnemonics, save commands, numeric positions for module data, device names and IDs, access, type
 * and group names, port and UDP settings, and serial event signatures. The constants sit in
 * structs that hold no instance data, so they are used through the type name as compile-time
 * literals. Several constants, in the same struct or in different ones, share the same text, so
 * code that maps a received text back to a constant name cannot tell those constants apart. The
 * serial enums are [Flags] bit values meant to be combined.
 */
using System;
using System.Windows.Forms;

namespace Ethernet_IP_Viewer
{
  public struct OKString
  { public const string Ok = "OK"; }
  public struct ERRString
  { public const string Err = "ERR"; }
  /// <summary>
  /// Stopped is eight hyphens and Wait ends in an exclamation mark; any comparison against these
  /// must match the exact characters.
  /// </summary>
  public struct WaitString
  { public const string Wait = "WAIT!"; public const string Stopped = "--------"; }
  public struct ImageEndString
  { public const string ImageEnd = ":00000001FF"; }
  public struct TimeoutString
  { public const string TimeOut = "TIMEOUT"; }
  public struct FilterModeStr
  { public const string IIR = "IIR"; public const string FIR = "FIR"; }
  public struct SaveCmdStr
  {
    public const string AnalogSave = "AS";            // DAD Only
    public const string CalibrationSave = "CS";
    public const string FactorySave = "FS";
    /// <summary>
    /// Same text "SD" as CmdStr.StartDelay.
    /// </summary>
    public const string SaveDosed = "SD";
    public const string SaveFlow = "SL";              // LDB Only
    public const string SaveSetpoint = "SS";
    public const string WriteParameters = "WP";
  }
  /// <summary>
  /// Both values equal CmdStr.CalZero and CmdStr.CalGain.
  /// </summary>
  public struct LongTimeOutCmd
  { public const string CalZero = "CZ"; public const string CalGain = "CG"; }

  //
  // CAN Bus
  //
  public struct ModuleInfo
  {
    /// <summary>
    /// A byte, so module numbers run from 0 to 255.
    /// </summary>
    public byte ModuleNumber;
    public string DeviceId;
    public string DecimalPoint;
  }
  /// <summary>
  /// Values rise from 20 in steps of 4, 4, 4, 4, 2, 1 and 1.
  /// </summary>
  public struct DAD_Data
  {
    public const byte CmdStatus = 20;
    public const byte CmdRdData = 24;
    public const byte Data1 = 28;
    public const byte Data2 = 32;
    public const byte Qualifier = 36;
    public const byte IoStatus = 38;
    public const byte DataType1 = 39;
    public const byte DataType2 = 40;
  }
  public struct EGM_Data
  {
    /// <summary>
    /// Compared with DAD_Data, ActiveModules takes 20 and the following members move up by 4; there
    /// is no IoStatus, so DataType1 sits 2 above Qualifier.
    /// </summary>
    public const byte ActiveModules = 20;
    public const byte CmdStatus = 24;
    public const byte CmdRdData = 28;
    public const byte Data1 = 32;
    public const byte Data2 = 36;
    public const byte Qualifier = 40;
    public const byte DataType1 = 42;
    public const byte DataType2 = 43;
    /// <summary>
    /// Unlike the other members, not part of the ascending sequence that starts at 20.
    /// </summary>
    public const byte BlockLength = 12;    // Number of module elements
  }
  public struct CmdStr
  {
    public const string None = "";
    public const string AbortCycle = "AC";
    public const string Address = "AD";
    public const string AbsoluteGain = "AG";
    public const string AddressMethod = "AP";
    public const string AbsoluteZero = "AZ";

    /// <summary>
    /// The indexed forms append one digit to the base "AI", giving AI0 to AI8.
    /// </summary>
    public const string AssignInput = "AI";
    public const string AssignInput0 = "AI0";
    public const string AssignInput1 = "AI1";
    public const string AssignInput2 = "AI2";
    public const string AssignInput3 = "AI3";
    public const string AssignInput4 = "AI4";
    public const string AssignInput5 = "AI5";
    public const string AssignInput6 = "AI6";
    public const string AssignInput7 = "AI7";
    public const string AssignInput8 = "AI8";
    /// <summary>
    /// These use the letter O ("AO0"), unlike SourceSp0 to SourceSp3, which are "A0" to "A3".
    /// </summary>
    public const string AssignOutput0 = "AO0";
    public const string AssignOutput1 = "AO1";
    public const string AssignOutput2 = "AO2";
    public const string AssignOutput3 = "AO3";
    public const string AssignOutput4 = "AO4";
    public const string AssignOutput5 = "AO5";
    public const string AssignOutput6 = "AO6";
    public const string AssignOutput7 = "AO7";
    public const string AssignOutput8 = "AO8";
    public const string InputHoldTime = "BH";

    public const string BaudRate = "BR";
    public const string InputSetupTime = "BS";
    public const string CanBaudRate = "CB";
    public const string CalibrateEnable = "CE";
    public const string CalGain = "CG";
    public const string SetMinimum = "CI";
    public const string Close = "CL";
    public const string CalibrationValue = "CV";
    public const string SetMaximum = "CM"; // Base
    /// <summary>
    /// The numbered forms append one digit to the base "CM".
    /// </summary>
    public const string SetMaximum1 = "CM1";
    public const string SetMaximum2 = "CM2";
    public const string SetMaximum3 = "CM3";
    public const string CalZero = "CZ";
    public const string DosedInfo = "DI";
    public const string DosedTare = "DT";
    /// <summary>
    /// Same text "DT" as DosedTare.
    /// </summary>
    public const string DeltaTime = "DT";
    public const string DisplayStep = "DS";
    public const string DecimalPoint = "DP";
    public const string DuplexMode = "DX";

    public const string FactoryDefault = "FD";
    public const string FirmwareUpdate = "FU";
    /// <summary>
    /// Same text "FU" as FirmwareUpdate.
    /// </summary>
    public const string FunctionalUnit = "FU";
    /// <summary>
    /// The text holds a trailing space, so it is three characters long.
    /// </summary>
    public const string DeviceOpen = "OP ";
    public const string DeviceId = "ID";
    public const string DeviceStatus = "IS";
    public const string DeviceVersion = "IV";
    public const string InstallationZero = "IZ";

    public const string FilterFactor = "FF";
    public const string FilterMode = "FM";
    public const string FilterValue = "FL";
    public const string FirmwareType = "FT";
    /// <summary>
    /// Carries "-1" after the two letters, unlike most entries, which are two letters or two
    /// letters plus a digit.
    /// </summary>
    public const string GetAllPackets = "GP-1";
    public const string GetAverage = "GA";
    public const string GetDosed = "GD";
    public const string GetGross = "GG";
    public const string GetNetto = "GN";
    public const string GetSample = "GS";
    public const string GetTare = "GT";
    public const string GetWeight = "GW";

    public const string HoldTime = "HT";
    public const string Hysteresis0 = "H0";
    public const string Hysteresis1 = "H1";
    public const string Hysteresis2 = "H2";
    public const string Hysteresis3 = "H3";
    public const string LoadCellsAttached = "LA";
    public const string LinPoint = "LN";

    public const string MacAddress = "MA";
    public const string MultiRange = "MR";
    public const string MeasureTime = "MT";

    public const string NetworkAddress = "NA";
    public const string NetworkGateway = "NG";
    public const string NetworkMask = "NM";
    public const string NomotionRange = "NR";
    public const string NomotionTime = "NT";
    public const string NetworkSettings = "NS";

    public const string OutputFormat = "OF";

    /// <summary>
    /// Constant names are zero-padded but values are not: PD01 is "PD1" and PD10 is "PD10", so
    /// building the text from a number n gives "PD" + n with no padding.
    /// </summary>
    public const string PD01 = "PD1";                   // later used in linepoint
    public const string PD02 = "PD2"; 
    public const string PD03 = "PD3"; 
    public const string PD04 = "PD4";
    public const string PD05 = "PD5";
    public const string PD06 = "PD6";
    public const string PD07 = "PD7";
    public const string PD08 = "PD8";
    public const string PD09 = "PD9";
    public const string PD10 = "PD10";
    public const string PD11 = "PD11";
    public const string PD12 = "PD12";
    public const string PD13 = "PD13";
    public const string PD14 = "PD14";
    public const string PD15 = "PD15";
    public const string PD16 = "PD16";
    public const string PD17 = "PD17";
    public const string PD18 = "PD18";
    public const string PD19 = "PD19";
    public const string PD20 = "PD20";
    public const string PD21 = "PD21";
    public const string PD22 = "PD22";
    public const string PD23 = "PD23";

    /// <summary>
    /// Same naming as the PD constants, ending at PL22, one entry fewer.
    /// </summary>
    public const string PL01 = "PL1";
    public const string PL02 = "PL2"; 
    public const string PL03 = "PL3"; 
    public const string PL04 = "PL4";
    public const string PL05 = "PL5";
    public const string PL06 = "PL6";
    public const string PL07 = "PL7";
    public const string PL08 = "PL8";
    public const string PL09 = "PL9";
    public const string PL10 = "PL10";
    public const string PL11 = "PL11";
    public const string PL12 = "PL12";
    public const string PL13 = "PL13";
    public const string PL14 = "PL14";
    public const string PL15 = "PL15";
    public const string PL16 = "PL16";
    public const string PL17 = "PL17";
    public const string PL18 = "PL18";
    public const string PL19 = "PL19";
    public const string PL20 = "PL20";
    public const string PL21 = "PL21";
    public const string PL22 = "PL22";

    /// <summary>
    /// Polarity, Hysteresis, Setpoint and SourceSp each run from 0 to 3 as a letter plus one digit.
    /// </summary>
    public const string Polarity0 = "P0";
    public const string Polarity1 = "P1";
    public const string Polarity2 = "P2";
    public const string Polarity3 = "P3";
    public const string ProtocolFirmwareType = "PS";
    public const string ReadInput = "IN";
    public const string ReadSerial = "RS";
    public const string ResetTare = "RT";
    public const string ResetZero = "RZ";
    public const string ReTriggerStop = "TS";
    public const string ReTriggerTime = "TT";
    public const string ReTriggerWindow = "RW";

    /// <summary>
    /// Same text "SD" as SaveCmdStr.SaveDosed.
    /// </summary>
    public const string StartDelay = "SD";
    public const string StartCycle = "SC";
    public const string SendAverage = "SA";
    public const string ServerEnable = "SE";
    public const string SendGross = "SG";
    public const string SendNetto = "SN";
    public const string SendWeight = "SW";
    public const string SetOutput = "IO";
    public const string Setpoint0 = "S0";
    public const string Setpoint1 = "S1";
    public const string Setpoint2 = "S2";
    public const string Setpoint3 = "S3";
    public const string SetPresetTare = "SP";
    public const string SetTare = "ST";
    public const string SetZero = "SZ";
    public const string SoftTrigger = "TR";
    public const string SoftwareReset = "SR";
    public const string SourceSp0 = "A0";
    public const string SourceSp1 = "A1";
    public const string SourceSp2 = "A2";
    public const string SourceSp3 = "A3";
    public const string StationName = "DN";
    public const string TriggerEdge = "TE";
    public const string TareTime = "TI";
    public const string TareMode = "TM";
    public const string TareVolatile = "TN";
    public const string TareWindow = "TW";
    public const string TransmitDelay = "TD";
    public const string TriggerLevel = "TL";
    public const string UpdateRate = "UR";

    public const string InitZero = "ZI";
    public const string ZeroRange = "ZR";
    public const string ZeroTrack = "ZT";
    public const string ZeroMode = "ZM";   // New Version 5
    public const string ZeroVolatile = "ZN";

    // Commands used by LDB Feeder
    public const string FeedSetpoint = "PL9";  // LDB command speed (kg/h)
    public const string FeedActual = "GF";     // LDB returned actual speed (kg/h)
    /// <summary>
    /// FeedRate reuses GetDosed's "GD", just as FeedSetpoint above reuses PL09's "PL9".
    /// </summary>
    public const string FeedRate = "GD";
    public const string GetMass = "GM";  
    public const string GetTrend = "GR";
    public const string LossInfo = "LI";
    public const string LossControl = "LS";
    public const string VolFreeze = "VF";
    public const string AnalogSource = "AA";
    public const string AnalogHigh = "AH";
    public const string AnalogLow = "AL";
    public const string AnalogMode = "AM";   // New Version 5
  }
  public struct CmdAccess
  {
    public const string Read = "R";
    public const string Write = "W";
    /// <summary>
    /// ReadWrite is the Read and Write texts joined; CmdStr.ReTriggerWindow is also "RW", in a
    /// different struct.
    /// </summary>
    public const string ReadWrite = "RW";
  }
  public struct CmdAccessType
  {
    /// <summary>
    /// Each value equals the short .NET name of bool, int, float and string.
    /// </summary>
    public const string Boolean = "Boolean";
    public const string Int32 = "Int32";
    public const string Single = "Single";
    public const string String = "String";
  }
  public struct CmdDataType
  {
    /// <summary>
    /// Each of the nine names is also a member name of CIPType.
    /// </summary>
    public const string BOOL = "BOOL";
    public const string BYTE = "BYTE";
    public const string SINT = "SINT";
    public const string USINT = "USINT";
    public const string WORD = "WORD";
    public const string INT = "INT";
    public const string UINT = "UINT";
    public const string DINT = "DINT";
    public const string UDINT = "UDINT";
  }
  public struct CmdGroup
  {
    /// <summary>
    /// Group names are split over two structs, CmdGroup and CmdGrp.
    /// </summary>
    public const string Analog = "Analog";
    public const string Calibration = "Calibration";
    public const string Checkweigher = "Checkweigher";
    public const string DigitalIO = "DigitalIO";
    public const string Filling = "Filling";
    public const string Filter = "Filter";
    public const string Motion = "Motion";
    public const string Setpoints = "Setpoints";
  }
  public struct CmdGrp
  {
    public const string AutoTx = "AutoTx";
    public const string Communication = "Communication";
    public const string Testequipment = "Testequipment";
  }
  public struct CmdSeperator
  {
    /// <summary>
    /// Unlike the other two entries, "select" is lower case.
    /// </summary>
    public const string select = "select";
    public const string SDO = "SDO";
    public const string RPDO = "RPDO";
  }
  //////////////////////////////////////////////////////////////
  //
  // Various constants use in any part
  //
  //////////////////////////////////////////////////////////////
  public struct Company
  { public const string Name = "Quadevan & Zaltero"; }

  public struct Product
  { public const string Name = "Ethernet IP Viewer"; }

  /// <summary>
  /// Three protection names used as they stand: Std, Tac and DORRETIX.
  /// </summary>
  public struct Protect
  { public const string Std = "Std"; public const string Tac = "Tac"; public const string DORRETIX = "DORRETIX"; }

  // EtherCat words
  public struct DeviceName
  {
    /// <summary>
    /// Display names contain a space and a dot; IDs are held as four-digit strings, not numbers.
    /// </summary>
    public const string EGM187_Name = "EGM 187.1";
    public const string EGM187_ID = "1870";

    public const string DAD141_Name = "DAD 141.1";
    public const string DAD141_ID = "1410";

    /// <summary>
    /// DAD143_1 and DAD143_2 have names only; the DAD143 IDs below carry their own suffixes
    /// instead.
    /// </summary>
    public const string DAD143_1_Name = "DAD 143.1";

    public const string DAD143_2_Name = "DAD 143.2";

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
  public enum NetOrGros
  {
    /// <summary>
    /// Netto is 0 and Gross is 1, the values used if the enum is cast to an int.
    /// </summary>
    Netto = 0,
    Gross = 1
  }
  public struct PathSegment
  {
    /// <summary>
    /// The name is paired with two separate bytes labelled low and high.
    /// </summary>
    public string SegmentName;
    public byte SegmentLow;
    public byte SegmentHigh;
  }

  // Normally each node has DTR line - after power on - set to false!
  // If fixed - this line must be set high before first charater can be received from it.
  [Serializable]
  public struct PortInfo
  {
    /// <summary>
    /// [Serializable] covers the struct because every field is an enum, a string or an int.
    /// </summary>
    public HardwareType hardwareType;
    public string comPort;              // e.g 'COM1 HS 38400 'or  'COM7'
    public string servicePortStr;
    /// <summary>
    /// The numeric serial baud rate is kept apart from baudRateStr, which holds the CanOpen rate as
    /// text.
    /// </summary>
    public int comBaudRate;
    public string baudRateStr;          // CanOpen Baudrate e.g. 19.2
    public string ipAddressStr;        //  "127.0.0.1"; 
    public string ipPortStr;
  }

  public struct UdpState
  {
    /// <summary>
    /// Bundles a UdpClient with an IPEndPoint so both can be passed as one value.
    /// </summary>
    public System.Net.Sockets.UdpClient u;
    public System.Net.IPEndPoint e;
  }
  public delegate void SerialErrorEventHandler(Object sender, SerialErrorEventArgs e);

  //  
  // Specifies the serial pin states
  //  
  public delegate void SerialPinChangedEventHandler(object sender, SerialPinChangedEventArgs e);

  /// <summary>
  /// Each member is a single bit, so changes combine, e.g. CtsChanged | DsrChanged is 0x18.
  /// </summary>
  [Flags]
  public enum SerialPinChanges
  {
    /// <summary>
    /// The Description text is attached through System.ComponentModel.DescriptionAttribute and is
    /// read by reflection for display.
    /// </summary>
    [System.ComponentModel.Description("CTS Changed")]
    CtsChanged = 0x0008,
    [System.ComponentModel.Description("DSR Changed")]
    DsrChanged = 0x0010,
    [System.ComponentModel.Description("CD Changed")]
    CDChanged = 0x0020,
    [System.ComponentModel.Description("Break")]
    Break = 0x0040,
    [System.ComponentModel.Description("Ring")]
    Ring = 0x0100
  }

  //  
  // Specifies the serial receive events
  //  
  public delegate void SerialReceivedEventHandler(object sender, byte[] rxdata, SerialReceivedEventArgs e);

  /// <summary>
  /// ReceivedChars | EofReceived is 3, meaning both events at once.
  /// </summary>
  [Flags]
  public enum SerialReceived
  {
    [System.ComponentModel.Description("Received Chars")]
    ReceivedChars = 1,
    [System.ComponentModel.Description("End of Receive")]
    EofReceived = 2,
  }
}
