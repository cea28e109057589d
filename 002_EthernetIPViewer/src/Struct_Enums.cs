using System;
using System.Collections.Generic;

namespace Ethernet_IP_Viewer
{
  /// <summary>
  /// Values are decimal: ListIdentity 99 is 0x63, RegisterSession 101 is 0x65 and SendRRData 111 is
  /// 0x6F.
  /// </summary>
  public enum EncapsCommand
  {
    NOP = 0,
    ListServices = 4,
    ListIdentity = 99,
    ListInterfaces = 100,
    RegisterSession = 101,
    UnRegisterSession = 102,
    SendRRData = 111,
    /// <summary>
    /// IndicateStatus and Cancel below exist only here, not in EncaptulationCommand.
    /// </summary>
    SendUnitData = 112,
    IndicateStatus = 114,
    Cancel = 115,
  }
  /// <summary>
  /// UInt16 constants with the same numbers as EncapsCommand; converting between the two needs a
  /// cast.
  /// </summary>
  public struct EncaptulationCommand
  {
    public const UInt16 NOP = 0;
    public const UInt16 ListServices = 4;
    public const UInt16 ListIdentity = 99;
    public const UInt16 ListInterfaces = 100;
    public const UInt16 RegisterSession = 101;
    public const UInt16 UnRegisterSession = 102;
    public const UInt16 SendRRData = 111;
    public const UInt16 SendUnitData = 112;
  }
  public struct EncaptulationCommandString
  {
    public const string NOP = "NOP";
    public const string ListServices = "List Services";
    public const string ListIdentity = "List Identity";
    public const string ListInterfaces = "List Interfaces";
    public const string RegisterSession = "Register Session";
    public const string UnRegisterSession = "UnRegister Session";
    public const string SendRRData = "Send RR Data";
    public const string SendUnitData = "Send Unit Data";
  }

  public struct Services
  {
    public const byte NULL = 0x00;
    public const byte GetAttAllReq = 0x01;
    public const byte SetAttAllReq = 0x02;
    public const byte GetAttSingReq = 0x0E;
    public const byte SetAttSingReq = 0x10;
    public const byte ReadInputRegsReq = 0x4D;
    public const byte ForwardCloseReq = 0x4E;
    /// <summary>
    /// ForwardCloseReq and ReadHoldRegsReq are both 0x4E, so one switch can't have both as case
    /// labels; the same holds for their responses at 0xCE.
    /// </summary>
    public const byte ReadHoldRegsReq = 0x4E;
    public const byte WriteHoldRegsReq = 0x50;
    public const byte ForwardOpenReq = 0x54;
    // Responses
    public const byte GetAttAllResp = 0x81;
    public const byte SetAttAllResp = 0x82;
    public const byte GetAttSingResp = 0x8E;
    public const byte SetAttSingResp = 0x90;
    public const byte ReadInputRegsResp = 0xCD;
    public const byte ForwardCloseResp = 0xCE;
    public const byte ReadHoldRegsResp = 0xCE;
    public const byte WriteHoldRegsResp = 0xD0;
    public const byte ForwardOpenResp = 0xD4;
  }
  public enum CommonPacketTypeId
  {
    NULL = 0x0000,
    ListIdentityReply = 0x0C,
    ConnectionBased = 0xA1,
    ConnectedTransportPacket = 0xB1,
    UnconnectedMessage = 0xB2,
    SocketAddrInfo_O2T = 0x8000,
    SocketAddrInfo_T2O = 0x8001,
    SequencedAddressItem = 0x8002,
  }
  public enum CIPType
  {
    /// <summary>
    /// Underlying type is int; these one-byte codes need a cast to byte to go into a buffer.
    /// </summary>
    BOOL = 0xC1,
    SINT = 0xC2,
    INT = 0xC3,
    DINT = 0xC4,
    LINT = 0xC5,
    USINT = 0xC6,
    UINT = 0xC7,
    UDINT = 0xC8,
    REAL = 0xCA,
    STRING = 0xD0,
    BYTE = 0xD1,
    WORD = 0xD2,
    DWORD = 0xD3,
    SHORT_STRING = 0xDA,
    OCT2 = 0xE2,
    OCT3 = 0xE3,
    OCT4 = 0xE4,
    OCT6 = 0xE6,
    OCT8 = 0xE8
  }
  /// <summary>
  /// Command Result Return code.
  /// </summary>
  /// 
  public enum DeviceResult
  {
    /// <summary>
    /// Every member has an explicit number, so a new one added in the middle shifts nothing; it
    /// needs a number not yet used.
    /// </summary>
    Ok = 0,
    CommandNotFound = 1,
    DeviceCreated = 2,
    DeviceFound = 3,
    DeviceRemoved = 4,
    DeviceTimeout = 5,
    DeviceReadWriteError = 6,
    DeviceReadFilterError = 7,
    DeviceReadError = 8,
    DeviceWriteError = 9,
    DeviceInterfaceFound = 10,
    DeviceAutoSendError = 11,
    DeviceCallbackError = 12,
    DeviceRemoveError = 13,
    NoDevice = 14,
    NoDeviceInterface = 15,
    PortNotOpened = 16,                 // The port is not open!
    PortAlreadyOpened = 17,             // The port is already opened!
    PortAlreadyClosed = 18,             // The port is already closed!
    PortOpenError = 19,
    PortInitError = 20,
    PortCloseError = 21,
    PortWrongBaudrate = 22,
    WriteBadInputPar = 23,
    WriteBadCmdGroup = 24,
    WriteBadCmdERR = 25,
    CanErrorButOK = 26,
    CanErrorNotImplemented = 27, // NOT IMPLEMENTED, The command is not implemented on the device
    CanErrorNotReady = 28,       // DEVICE NOT READY, The device is not ready to receive the given command
    CanErrorBaud = 29,           // WRONG BAUD, The set CAN Baudrate is not valid, the allowable range is 10.. 1000
    CanErrorCalNotOpen = 30,     // CAL PROCCESS NOT OPEN, The calibration process is not open 
    CanErrorCalId = 31,          // CAL DATA ID ERR, the data for the calibration process is corrupt
    CanErrorCalValue = 32,       // CAL VALUE ERROR, The calibration cannot be closed due to calibration value errors
    CanErrorTimeOut = 33,        // CALIBRATION TIMEOUT, The calibration cannot be closed due to calibration time out errors
    CanErrorNotStable = 34,      // NOT STABLE, The calibration cannot be closed due to unstable calibration
    CanErrorFillParamId = 35,    // PARAM ID ERROR, The fill process is missing parameter id
    CanErrorFillParamValue = 36, // PARAM VALUE ERROR, The fill process is missing parameter values
    CanErrorGenValueId = 37,     // GENERATOR VALUE ERROR, The value generator status is not correct 
    CanErrorGenParamValue = 38,  // PARAM ERROR, The value generator parameter value is not correct 
    CanErrorTrigParamId = 39,    // PARAM ID ERROR, The trickle run trigger parameter id is not correct
    CanErrorTrigParamValue = 40, // PARAM VALUE ERROR, The trickle run trigger parameter value is not correct
    CanErrorGeneral = 41,        // GENERAL FILLING ERROR, Any other FS errors
  }
}
