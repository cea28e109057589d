namespace Ethernet_IP_Viewer
{
  /// <summary>
  /// Plain codes, not flags; the values jump at 0x0021 and 0x0100, so they can't be used as a
  /// contiguous index.
  /// </summary>
  public enum PST  // Port Subtype
  {
    PST_UNSPECIFIED = 0,          // 
    PST_RS232 = 0x0001,           // RS-232
    PST_PARALLELPORT = 0x0002,    // Can be a parallel port
    PST_RS422 = 0x0003,           // RS-422           
    PST_RS423 = 0x0004,           // RS-423           
    PST_RS449 = 0x0005,           // RS-449           
    PST_MODEM = 0x0006,           // A modem can have both RS232 or RS423 signalling           
    PST_FAX = 0x0021,             // Fax
    PST_SCANNER = 0x0022,         // Scanner
    PST_NETWORK_BRIDGE = 0x0100,  // Not defined
    PST_LAT = 0x0101,             // LAT terminal
    PST_TCPIP_TELNET = 0x0102,    // TCP/IP telnet
    PST_X25 = 0x0103,             // X.25 PAD device           
  };
  // Kind of edit box used for a command value
  public enum BoxType
  {
    TxtBox = 0,
    CmbBox = 1
  }
}
