using System;

namespace Ethernet_IP_Viewer
{
  public enum Parity
  {
    /// <summary>
    /// Numbering matches System.IO.Ports.Parity, from none = 0 to space = 4.
    /// </summary>
    none = 0,
    odd = 1,
    even = 2,
    mark = 3,
    space = 4
  }
  // RTSControl flow to use
  public enum RTSControlFlows
  {
    disable = 0,
    enable = 1,
    handshake = 2,
    toggle = 3
  }
  // DTRControl flow to use
  public enum DTRControlFlows
  {
    disable = 0,
    enable = 1,
    handshake = 2
  }
  // StopBits Used
  public enum StopBits
  {
    one = 0,
    onePointFive = 1,
    two = 2
  }
  // Handshake types for flow control
  public enum Handshake
  {
    /// <summary>
    /// Same numbers as System.IO.Ports.Handshake, which it also hides inside this namespace.
    /// </summary>
    [System.ComponentModel.Description("None")]
    None = 0,
    [System.ComponentModel.Description("Xon/Xoff")]
    XOnXOff = 1,
    [System.ComponentModel.Description("RTS")]
    RequestToSend = 2,
    [System.ComponentModel.Description("Xon/RTS")]
    RequestToSendXOnXOff = 3
  }
  // PreFixed Baud rates to choose
  [Flags]
  public enum BAUD
  {
    /// <summary>
    /// One bit per rate, and bit order is not speed order: BAUD_57600 has a higher bit than
    /// BAUD_115200, so comparing values does not compare speeds.
    /// </summary>
    BAUD_075 = 0x00000001,
    BAUD_110 = 0x00000002,
    BAUD_134_5 = 0x00000004,
    BAUD_150 = 0x00000008,
    BAUD_300 = 0x00000010,
    BAUD_600 = 0x00000020,
    BAUD_1200 = 0x00000040,
    BAUD_1800 = 0x00000080,
    BAUD_2400 = 0x00000100,
    BAUD_4800 = 0x00000200,
    BAUD_7200 = 0x00000400,
    BAUD_9600 = 0x00000800,
    BAUD_14400 = 0x00001000,
    BAUD_19200 = 0x00002000,
    BAUD_38400 = 0x00004000,
    BAUD_56K = 0x00008000,
    BAUD_128K = 0x00010000,
    BAUD_115200 = 0x00020000,
    BAUD_57600 = 0x00040000,
    BAUD_USER = 0x10000000
   }
  [Flags]
  enum SP
  {
    SP_PARITY = 0x0001,
    SP_BAUD = 0x0002,
    SP_DATABITS = 0x0004,
    SP_STOPBITS = 0x0008,
    SP_HANDSHAKING = 0x0010,
    SP_PARITY_CHECK = 0x0020,
    SP_RLSD = 0x0040,
  }
  // Flags to tell wihich stuff a serialPort prof has!
  [Flags]
  enum PCF
  {
    PCF_DTRDSR = 0x0001,
    PCF_RTSCTS = 0x0002,
    PCF_RLSD   = 0x0004,
    PCF_PARITY_CHECK = 0x0008,
    PCF_XONXOFF      = 0x0010,
    PCF_SETXCHAR     = 0x0020,
    PCF_TOTALTIMEOUTS = 0x0040,
    PCF_INTTIMEOUTS   = 0x0080,
    PCF_SPECIALCHARS  = 0x0100,
    PCF_16BITMODE     = 0x0200,
  }
  // stopbits that a serial port can have
  [Flags]
  enum SB
  {
    /// <summary>
    /// One mask holds both groups: stop bits use bits 16 to 18 and parity bits 24 to 28.
    /// </summary>
    STOPBITS_10 = 0x00010000,
    STOPBITS_15 = 0x00020000,
    STOPBITS_20 = 0x00040000,
    PARITY_NONE = 0x01000000,
    PARITY_ODD = 0x02000000,
    PARITY_EVEN = 0x04000000,
    PARITY_MARK = 0x08000000,
    PARITY_SPACE = 0x10000000,
  }
  // Serial port provider type.
  [Flags]
  public enum SEP
  {
    SEP_SERIALCOMM = 0x00000001
  }
  // Types of data bits that the port supports
  [Flags]
  enum DB
  {
    DATABITS_5 = 0x0001,
    DATABITS_6 = 0x0002,
    DATABITS_7 = 0x0004,
    DATABITS_8 = 0x0008,
    DATABITS_16 = 0x0010,
    DATABITS_16X = 0x0020,
  }
  // setable communication parameters. 
  [Flags]
  enum CPS : uint
  {
    /// <summary>
    /// The value is above int.MaxValue, so the enum needs uint as its underlying type.
    /// </summary>
    COMMPROP_INITIALIZED = 0xE73CF52E
  }
  // Escape function commands.
  enum CommEscapes : uint
  {
    SETXOFF = 1,       // Simulate XOFF received
    SETXON = 2,       // Simulate XON received
    SETRTS = 3,       // Set RTS high
    CLRRTS = 4,       // Set RTS low
    SETDTR = 5,       // Set DTR high
    CLRDTR = 6,       // Set DTR low
    /// <summary>
    /// No member has the value 7.
    /// </summary>
    SETBREAK = 8,       // Set the device into a break condition
    CLRBREAK = 9,       // Set the device out of a break condition
    SETIR = 10,      // Set infrared mode (Win16 only)
    CLRIR = 11,      // Clear infrared mode (Win16 only)
  };
  // CommErrors, used to determine what error has occured.
  [Flags]
  public enum CommErrorFlags : int
  {
    RXOVER = 0x0001,       // Receive Overflow
    OVERRUN = 0x0002,       // Receive Overrun Error
    RXPARITY = 0x0004,       // Receive Parity Error
    FRAME = 0x0008,       // Receive Framing error
    BREAK = 0x0010,       // Break Detected
    TXFULL = 0x0100,       // TX Queue is full
    IOE = 0x0400,       // I/O Device error (Win16 only)
    MODE = 0x8000,       // Requested mode unsupported
  };
  // ModemStatusFlags, used to determine the state of the modem lines
  [Flags]
  public enum CommModemStatusFlags : int
  {
    MS_CTS_ON = 0x0010,   // CTS is On
    MS_DSR_ON = 0x0020,   // DSR is On
    MS_RING_ON = 0x0040,   // Ring Indicator is On
    MS_RLSD_ON = 0x0080,   // Ring Line Signal Detected is On
  };
  internal enum EventFlags
  {
    /// <summary>
    /// Not flags: the three values are distinct codes, and EVENT_SET is not EVENT_PULSE |
    /// EVENT_RESET.
    /// </summary>
    EVENT_PULSE = 0x01,
    EVENT_RESET = 0x02,
    EVENT_SET = 0x03
  }
  // CommEvent Flags, used to determine the character mask
  [Flags]
  public enum CommEventFlags : int
  {
    NONE = 0,
    RXCHAR = 0x0001,    // Any Character received
    RXFLAG = 0x0002,    // Received certain character
    TXEMPTY = 0x0004,   // Transmitt Queue Empty
    CTS = 0x0008,       // CTS changed state
    DSR = 0x0010,       // DSR changed state
    RLSD = 0x0020,      // RLSD changed state
    BREAK = 0x0040,     // BREAK received
    ERR = 0x0080,       // Line status error occurred
    RING = 0x0100,      // Ring signal detected
    PERR = 0x0200,      // Printer error occured
    RX80FULL = 0x0400,  // Receive buffer is 80 percent full
    EVENT1 = 0x0800,    // Provider specific event 1
    EVENT2 = 0x1000,    // Provider specific event 2
    POWER = 0x2000,     // Power Status changed.      Win16 only
    /// <summary>
    /// ALLCE 0x3FFF covers bits 0 to 13, RXCHAR through POWER; ALLPC 0x01FF covers bits 0 to 8,
    /// RXCHAR through RING.
    /// </summary>
    ALLCE = 0x3FFF,     // Mask for complex event(CE) notifications
    ALLPC = 0x01FF      // Mask for primple conditions(PC)
  }
  public enum ListViewType
  {
    None = 0,
    Header = 1,
    Data = 2
  }
  // Define the kind of hardware that is used todays
  public enum HardwareType
  {
    /// <summary>
    /// Stored by number in PortInfo, so existing values must keep their numbers.
    /// </summary>
    CanOpen = 0,
    ComPort = 1,
    ModBus = 2,
    LanBus = 3,
    ProfiBus = 4,
    ModBusRtu = 5
  }
  public enum IndexChangedFrom
  {
    CommandOverview = 0,
    CommandGroups = 1,
    CommandNames = 2
  }

  internal enum APIErrors
  {
    /// <summary>
    /// The numbers equal the Win32 error codes of the same names, so they compare directly with
    /// Marshal.GetLastWin32Error().
    /// </summary>
    ERROR_FILE_NOT_FOUND = 2,
    ERROR_INVALID_NAME = 123,
    ERROR_ACCESS_DENIED = 0x5,
    ERROR_INVALID_HANDLE = 0x6,
    ERROR_IO_PENDING = 997
  }

  internal enum APIConstants : uint
  {
    WAIT_OBJECT_0   = 0x00000000,
    /// <summary>
    /// WAIT_ABANDONED and WAIT_ABANDONED_0 share 0x80, and WAIT_FAILED and INFINITE share
    /// 0xFFFFFFFF; ToString on such a value may give either name.
    /// </summary>
    WAIT_ABANDONED  = 0x00000080,
    WAIT_ABANDONED_0= 0x00000080,
    WAIT_FAILED     = 0xFFFFFFFF,
    INFINITE        = 0xFFFFFFFF
  }

  internal struct OVERLAPPED
  {
    /// <summary>
    /// Field order and sizes follow the Win32 OVERLAPPED layout and must stay so for interop;
    /// Internal and InternalHigh are pointer-sized.
    /// </summary>
    internal UIntPtr Internal;
    internal UIntPtr InternalHigh;
    /// <summary>
    /// Offset and OffsetHigh form one 64-bit position: 0x100000000 is OffsetHigh 1 and Offset 0.
    /// </summary>
    internal uint Offset;
    internal uint OffsetHigh;
    internal IntPtr hEvent;
  }
}
