using System;
using System.ComponentModel;

namespace EtherCAT_Viewer
{
    [Flags]
    public enum CommEventFlags 
    {
        /// <summary>
        /// The system does not wait for a communications event and therefore only returns driver's status block.
        /// </summary>
        NONE = 0x0000,
        /// <summary>
        /// The SERIAL_EV_RXCHAR event is set when any character is received and placed in the driver's internal input buffer.
        /// </summary>
        RXCHAR = 0x0001,
        /// <summary>
        /// The SERIAL_EV_RXFLAG event is set when the event character (the SetEventChar method) is received by the
        /// driver and placed in the driver's internal input buffer.
        /// </summary>
        RXFLAG = 0x0002,
        /// <summary>
        /// The SERIAL_EV_TXEMPTY event is set when the last character in the transmit queue is sent.
        /// </summary>
        TXEMPTY = 0x0004,
        /// <summary>
        /// The SERIAL_EV_CTS event is set when the signal state of the CTS (clear-to-send) line changes.
        /// </summary>
        CTS = 0x0008,
        /// <summary>
        /// The SERIAL_EV_DSR event is set when the state of the DSR (data-set-ready) line changes.
        /// </summary>
        DSR = 0x0010,
        /// <summary>
        /// The SERIAL_EV_RLSD event is set when the state of the RLSD (receive-line-signal-detect) line changes.
        /// </summary>
        RLSD = 0x0020,
        /// <summary>
        /// The SERIAL_EV_BREAK event is set when a break is detected on input.
        /// </summary>
        BREAK = 0x0040,
        /// <summary>
        /// The SERIAL_EV_ERR event is set when a line-status error occurs. Line-status errors are
        /// CE_FRAME, CE_OVERRUN, and CE_RXPARITY.
        /// </summary>
        ERR = 0x0080,
        /// <summary>
        /// The SERIAL_EV_RING event is set when a ring indicator is detected.
        /// </summary>
        RING = 0x0100,
        /// <summary>
        /// Windows 95/98/Me: The SERIAL_EV_PERR event is set when a printer error occurs.
        /// </summary>
        PERR = 0x0200,
        /// <summary>
        /// Windows NT/2000/XP: The SERIAL_EV_RX80FULL event is set when the receive buffer is 80 percent full.
        /// </summary>
        RX80FULL = 0x0400,
        /// <summary>
        /// The SERIAL_EV_EVENT1 event is set when provider specific event 1 occurs.
        /// </summary>
        EVENT1 = 0x0800,
        /// <summary>
        /// The SERIAL_EV_EVENT2 event is set when provider specific event 2 occurs.
        /// </summary>
        EVENT2 = 0x1000,
        /// <summary>
        /// POWER has no SERIAL_EV_ name and is only included in ALLCE.
        /// </summary>
        POWER = 0x2000,
        /// <summary>
        /// ALLCE is every bit from RXCHAR through POWER, 0x3FFF.
        /// </summary>
        ALLCE = RXCHAR | RXFLAG | TXEMPTY | CTS | DSR | RLSD | BREAK | ERR | RING | PERR | RX80FULL |
                    EVENT1 | EVENT2 | POWER,
        /// <summary>
        /// ALLPC stops at RING, giving 0x01FF, and leaves out PERR, RX80FULL, EVENT1, EVENT2 and
        /// POWER.
        /// </summary>
        ALLPC = RXCHAR | RXFLAG | TXEMPTY | CTS | DSR | RLSD | BREAK | ERR | RING
    }

    [Flags]
    public enum CommModemStatusFlags
    {
        /// <summary>
        /// These bits start at 0x10 and can be tested with a bitwise AND against the modem status
        /// word.
        /// </summary>
        MS_CTS_ON  = 0x0010,
        MS_DSR_ON  = 0x0020,
        MS_RING_ON = 0x0040,
        MS_RLSD_ON = 0x0080
    }

	/// <summary>
	/// Avairable DSR lines to av
	/// </summary>
    public enum DTRControlFlows
    {
		/// <summary>
		/// When it gets the value 'disable' (value=0): DSR line is off when SerialPort is 
		/// </summary>
		disable,
		/// <summary>
		/// The members are numbered implicitly, so disable is 0, enable 1 and handshake 2; changing
		/// their order changes the values.
		/// </summary>
		enable,
		/// <summary>
		/// DSR is enabled for handshake
		/// </summary>
		handshake

    }

    public enum RTSControlFlows
    {
        /// <summary>
        /// Values 0 to 3 are plain numbers, not bits, so they must not be combined.
        /// </summary>
        disable = 0x0,
        enable = 0x1,
        handshake = 0x2,
        toggle = 0x3
    }

    [Flags]
    public enum CommErrorFlags : int
    {
        RXOVER   =  0x0001,
        OVERRUN  =  0x0002,
        RXPARITY =  0x0004,
        FRAME    =  0x0008,
        BREAK    =  0x0010,
        TXFULL   =  0x0100,
        IOE      =  0x0400,
        /// <summary>
        /// unchecked is needed because 0x8000 is written as an int literal cast into the int-based
        /// enum.
        /// </summary>
        MODE     =  unchecked ((int)0x8000)
    }

	/// <summary>
	/// Types of local services. Only one exists = SERIALCOMM
	/// </summary>
    [Flags]
    public enum SEP
    {
        /// <summary>
        /// The only defined member of SEP.
        /// </summary>
        SEP_SERIALCOMM = 0x00000001
    }

	/// <summary>
	/// The Events that a connection can get raised.
	/// </summary>
    [Flags]
    public enum SerialPinChanges
    {
        /// <summary>
        /// Each value is the same bit as the matching CommEventFlags member, e.g. CtsChanged 0x0008
        /// equals CTS.
        /// </summary>
        [Description("CTS Changed")]
        CtsChanged = 0x0008,
        [Description("DSR Changed")]
        DsrChanged = 0x0010,
        [Description("CD Changed")]
        CDChanged = 0x0020,
        [Description("Break")]
        Break = 0x0040,
        [Description("Ring")]
        Ring = 0x0100
    }

    [Flags]
    public enum SerialReceived
    {
        /// <summary>
        /// These values equal the RXCHAR and RXFLAG bits in CommEventFlags.
        /// </summary>
        [Description("Received Chars")]
        ReceivedChars = 0x0001,
        [Description("End of Receive")]
        EofReceived = 0x0002
    }

	/// <summary>
	///  These are the kind of handshaking methods serial ports support.
	/// </summary>
    public enum Handshake
    {
        /// <summary>
        /// This is not a flags enum; 3 means RTS and Xon/Xoff together and has its own member.
        /// </summary>
        [Description("None")]
        None = 0,
        [Description("Xon/Xoff")]
        XOnXOff = 1,
        [Description("RTS")]
        RequestToSend = 2,
        [Description("Xon/RTS")]
        RequestToSendXOnXOff = 3,
    }

    // Flags that in programming are used as bitmasks 
   [Flags] internal enum SP : int
    {
        /// <summary>
        /// These are separate bits that can be ORed together to describe which settings a port
        /// allows.
        /// </summary>
        SP_PARITY       = 0x01,
        SP_BAUD         = 0x02,
        SP_DATABITS     = 0x04,
        SP_STOPBITS     = 0x08,
        SP_HANDSHAKING  = 0x10,
        SP_PARITY_CHECK = 0x20,
        SP_RLSD         = 0x40
    }  

    // Flags that in programming are used as bitmasks 
    [Flags] internal enum PCF : int
    {
        /// <summary>
        /// These are separate bits that can be ORed to list the features a provider supports.
        /// </summary>
        PCF_DTRDSR       = 0x0001,
        PCF_RTSCTS       = 0x0002,
        PCF_RLSD         = 0x0004,
        PCF_PARITY_CHECK = 0x0008,
        PCF_XONXOFF      = 0x0010,
        PCF_SETXCHAR     = 0x0020,
        PCF_TOTALTIMEOUTS= 0x0040,
        PCF_INTTIMEOUTS  = 0x0080,
        PCF_SPECIALCHARS = 0x0100,
        PCF_16BITMODE    = 0x0200
    }  

    // Flags that in programming are used as bitmasks 
    [Flags] internal enum CPS : uint
    {
        /// <summary>
        /// This is a single marker value, not a set of bits, even though the enum is marked Flags.
        /// </summary>
        COMMPROP_INITIALIZED = 0xE73CF52E
    }  
    
    // Flags that in programming are used as bitmasks 
    [Flags] internal enum SB
    {
        /// <summary>
        /// Stop-bit values use the bits from 0x10000 upward and parity values the bits from
        /// 0x1000000 upward, so both can share one mask.
        /// </summary>
        STOPBITS_10   = 0x00010000,
        STOPBITS_15   = 0x00020000,
        STOPBITS_20   = 0x00040000,
        PARITY_NONE   = 0x01000000,
        PARITY_ODD    = 0x02000000,
        PARITY_EVEN   = 0x04000000,
        PARITY_MARK   = 0x08000000,
        PARITY_SPACE  = 0x10000000
    }  

    // Flags that in programming are used as bitmasks 
    [Flags] internal enum DB
    {
        /// <summary>
        /// These are separate bits, so a port can report several supported data widths at once.
        /// </summary>
        DATABITS_5    = 0x0001,
        DATABITS_6    = 0x0002,
        DATABITS_7    = 0x0004,
        DATABITS_8    = 0x0008,
        DATABITS_16   = 0x0010,
        DATABITS_16X  = 0x0020
    }

    public enum PST
	{
        PST_UNSPECIFIED          = 0x00000000,
        PST_RS232                = 0x00000001,
        PST_PARALLELPORT         = 0x00000002,
        PST_RS422                = 0x00000003,
        PST_RS423                = 0x00000004,
        PST_RS449                = 0x00000005,
        PST_MODEM                = 0x00000006,
        /// <summary>
        /// The numbering skips values, for instance from 0x06 to 0x21; each code must keep its
        /// exact value.
        /// </summary>
        PST_FAX                  = 0x00000021,
        PST_SCANNER              = 0x00000022,
        PST_NETWORK_BRIDGE       = 0x00000100,
        PST_LAT                  = 0x00000101,
        PST_TCPIP_TELNET         = 0x00000102,
        PST_X25                  = 0x00000103
    }

    // Flags that in programming are used as bitmasks 
    [Flags] public enum BAUD : int
    {
        /// <summary>
        /// Each rate is a single bit; the bit order does not follow the speed, e.g. BAUD_115200 is
        /// a lower bit than BAUD_57600.
        /// </summary>
        BAUD_075    = 0x00000001,
        BAUD_110    = 0x00000002,
        BAUD_134_5  = 0x00000004,
        BAUD_150    = 0x00000008,
        BAUD_300    = 0x00000010,
        BAUD_600    = 0x00000020,
        BAUD_1200   = 0x00000040,
        BAUD_1800   = 0x00000080,
        BAUD_2400   = 0x00000100,
        BAUD_4800   = 0x00000200,
        BAUD_7200   = 0x00000400,
        BAUD_9600   = 0x00000800,
        BAUD_14400  = 0x00001000,
        BAUD_19200  = 0x00002000,
        BAUD_38400  = 0x00004000,
        BAUD_56K    = 0x00008000,
        BAUD_128K   = 0x00010000,
        BAUD_115200 = 0x00020000,
        BAUD_57600  = 0x00040000,
        BAUD_USER   = 0x10000000
    }

    internal enum APIConstants : uint
    {
        WAIT_OBJECT_0   = 0x00000000,
        WAIT_ABANDONED  = 0x00000080,
        WAIT_ABANDONED_0= 0x00000080,
        /// <summary>
        /// WAIT_FAILED and INFINITE share 0xFFFFFFFF, so the names cannot be told apart by their
        /// value.
        /// </summary>
        WAIT_FAILED     = 0xFFFFFFFF,
        INFINITE        = 0xFFFFFFFF
    }

    internal enum APIErrors
    {
        ERROR_FILE_NOT_FOUND = 2,
        ERROR_INVALID_NAME   = 123,
        ERROR_ACCESS_DENIED  = 5,
        ERROR_INVALID_HANDLE = 6,
        ERROR_IO_PENDING     = 997
    }

    internal enum EventFlags : int
    {
        // The following three event flags specifies what type of NamedEvent should
        // be created.
        EVENT_PULSE = 0x00000001,
        /// <summary>
        /// These are distinct codes, not bits; EVENT_SET is 3 and not PULSE ORed with RESET.
        /// </summary>
        EVENT_RESET = 0x00000002,
        EVENT_SET   = 0x00000003
    }

	// The different types of escape to do on a device
	internal enum CommEscapes : uint
    {
        /// <summary>
        /// Simulates the transmission of the specified character at the front of the transmission queue. 
        /// </summary>
        SETXOFF = 1,
        /// <summary>
        /// The character's transmission is simulated as if it was the next character to be sent in the transmit queue. 
        /// </summary>
        SETXON = 2,
        /// <summary>
        /// Directs the driver to set the RTS (request-to-send) line to ON if the device’s flow control 
        /// rtsControl is RtsControlFlows.Enable.
        /// </summary>
        SETRTS = 3,
        /// <summary>
        /// Directs the driver to set the RTS line to OFF if the device's flow control 
        /// rtsControl is RtsControlFlows.Disable.
        /// </summary>
        CLRRTS = 4,
        /// <summary>
        /// Directs the driver to set the DTR (data-terminal-ready) line to ON if the device’s flow 
        /// control dtrControl is DtrControlFlows.Enable.
        /// </summary>
        SETDTR = 5,
        /// <summary>
        /// Directs the driver to set the DTR line to OFF if the device's flow control dtrControl 
        /// is DtrControlFlows.Disable.
        /// </summary>
        CLRDTR = 6,
        /// <summary>
        /// Suspends character transmission and places the transmission line in a break state until the 
        /// ClrBreak escape is transmitted.
        /// </summary>
        SETBREAK = 8,
        /// <summary>
        /// Restores character transmission and places the transmission line in a nonbreak state.
        /// </summary>
        CLRBREAK = 9,
        /// <summary>
        /// The numbering skips 7 between CLRDTR and SETBREAK.
        /// </summary>
        SETIR = 10,
        CLRIR = 11
    }
}
