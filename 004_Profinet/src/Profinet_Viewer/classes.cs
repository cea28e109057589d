/*
 * Plain data types for the viewer. Network keeps both transports and, for each device string, a
 * table of values keyed by BlockOptions. Several structs fill their fields by position from a
 * string array, so the caller must already have split each record into the expected number of
 * fields. CmdsToSave is a group of boolean save flags. PNIO_Device holds the identity strings of a
 * device and its input and output buffers, and SetDeviceType must be called before OutputData is
 * used, because only that method allocates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Profinet;
using Profinet.DCP;

namespace Profinet_Viewer
{
	[Serializable()]
	public class Network
	{
		public ProfinetEthernetTransport EthernetTransport = null;
		public ProfinetUdpTransport UdpTransport = null;

		/// <summary>
		/// Each device string maps to its own table of values keyed by BlockOptions; the outer
		/// dictionary starts empty.
		/// </summary>
		public Dictionary<String, Dictionary<BlockOptions, object>> Devices = new Dictionary<string, Dictionary<BlockOptions, object>>();

		public Network(ProfinetEthernetTransport eth_transport, ProfinetUdpTransport udp_transport)
		{
			EthernetTransport = eth_transport;
			UdpTransport = udp_transport;
		}
	}

    //First some variable type structs for the xml command info
    public struct CommandInfo
    {
        /// <summary>
        /// Number of fields the constructor reads; a shorter array throws IndexOutOfRangeException,
        /// and any extra entries are ignored.
        /// </summary>
        public const int Length = 8;
    	
    	public string CommandName;
        public string CmdTxt;
        public string ShortDesc;
        public string CmdAccess;
        public string CmdGroup;
        public string Protect;
        public string SaveCmd;
        public string COMCmd;

        public DeviceCanCommand deviceCanCommand;

        public CommandInfo(string[] commandInfoValues)
        {
            this.CommandName = commandInfoValues[0];
            this.CmdTxt = commandInfoValues[1];
            this.ShortDesc = commandInfoValues[2];
            this.CmdAccess = commandInfoValues[3];
            this.CmdGroup = commandInfoValues[4];
            this.Protect = commandInfoValues[5];
            this.SaveCmd = commandInfoValues[6];
            this.COMCmd = commandInfoValues[7];

            // Starts with a default DeviceCanCommand, whose strings are null and whose numbers are
            // zero, because the string-array constructor is not called here.
            this.deviceCanCommand = new DeviceCanCommand();
        }
    }


    //Define name for variable structs
    public struct DeviceCanCommand
    {
        public const int Length = 8;
        public string ID;
        public string CommandName;
        public ushort AcIndex;
        public ushort Index;
        public byte Subindex;
        public string DataType;
        public string Min;
        public string Max;

        //In this constructor the length of the deviceInfoValues should be equal to Length
        public DeviceCanCommand(string[] deviceInfoValues)
        {
            this.ID = deviceInfoValues[0];
            this.CommandName = deviceInfoValues[1];
            // Numeric columns are parsed as hex with no prefix, so "1A" gives 26. A non-hex value
            // throws FormatException, and a value above FFFF throws OverflowException.
            this.AcIndex = UInt16.Parse(deviceInfoValues[2], System.Globalization.NumberStyles.HexNumber);
            this.Index = UInt16.Parse(deviceInfoValues[3], System.Globalization.NumberStyles.HexNumber);
            // Subindex must fit in one byte, so "FF" (255) is the largest accepted value and "100"
            // overflows.
            this.Subindex = byte.Parse(deviceInfoValues[4], System.Globalization.NumberStyles.HexNumber);
            this.DataType = deviceInfoValues[5];
            this.Min = deviceInfoValues[6];
            this.Max = deviceInfoValues[7];
        }
    }

    public struct CommandGroup
    {
        public const int Length = 1;
        public string CmdGroup;
        public CommandGroup(string[] commandGroupValues)
        {
            // Only the first entry is read; an empty array throws.
            this.CmdGroup = commandGroupValues[0];
        }
    }

    public class CmdsToSave
    {
        public bool WriteParameters;
        public bool FactorySave;
        public bool AnalogSave;
        public bool SaveDosed;
        public bool SaveFlow;
        public bool SaveSetpoint;
        public bool CalibrationSave;

        /// <summary>
        /// Every flag is set to false explicitly, which matches the default value for bool fields.
        /// </summary>
        public CmdsToSave()
        {
            WriteParameters = false;
            FactorySave = false;
            AnalogSave = false;
            SaveDosed = false;
            SaveFlow = false;
            SaveSetpoint = false;
            CalibrationSave = false;
        }
    }

    public struct NS_ElementInfo
    {
        public string SlotNumber;
        public int ParamType;

        public NS_ElementInfo(string slotNumber, int paramType)
        {
            this.SlotNumber = slotNumber;
            this.ParamType = paramType;
        }
    }

    //Now the device_ip part
    [Serializable()]
    public class PNIO_Device
    {
        public String adapter_name; //Example device_adapter_name -> "Realtek Ethernet"
        public String device_mac; //Example device_mac -> "b1:01:0d:e1:04"
        public String deviceVendor;
        public String nameOfStation;
        public DeviceIdInfo device_id; //Example device_DeviceId -> "29.129"
        public String device_id_Str;
        public IpInfo device_ip;
        public String device_ip_Str; //Example device_ip -> "192.168.0.166"
        public String device_mask_Str; //Example device_mask -> "255.255.0.0"
        public String device_gateway_Str; //Example device_gateway -> "192.168.0.1"
        public Boolean deviceIsDAD143;

        //Input and Output Data (to and from the device)
        public byte[] InputData;
        public byte[] OutputData;

        public PNIO_Device()
        {
            // The input buffer is fixed at 100 bytes, while OutputData stays null until
            // SetDeviceType runs.
            InputData = new byte[100];
        }

        public void SetDeviceType(Boolean isDAD143)
        {
            deviceIsDAD143 = isDAD143;
            // Each call allocates a new output buffer, so any bytes written before the call are
            // discarded.
            if (isDAD143)
            {
                // 40-byte layout: bytes 0 to 5, 15 and 19 are set to 128 (0x80), and all other
                // bytes stay zero.
                OutputData = new byte[40];
                OutputData[0] = 128;
                OutputData[1] = 128;
                OutputData[2] = 128;
                OutputData[3] = 128;
                OutputData[4] = 128;
                OutputData[5] = 128;
                OutputData[15] = 128;
                OutputData[19] = 128;
            }
            else
            {
                // 63-byte layout: bytes 0 to 19 and every even byte from 32 to 62 (sixteen of
                // them) are set to 128. Bytes 20 to 31 and the odd bytes from 33 to 61 stay zero.
                OutputData = new byte[63];
                OutputData[0] = 128;
                OutputData[1] = 128;
                OutputData[2] = 128;
                OutputData[3] = 128;
                OutputData[4] = 128;
                OutputData[5] = 128;
                OutputData[6] = 128;
                OutputData[7] = 128;
                OutputData[8] = 128;
                OutputData[9] = 128;
                OutputData[10] = 128;
                OutputData[11] = 128;
                OutputData[12] = 128;
                OutputData[13] = 128;
                OutputData[14] = 128;
                OutputData[15] = 128;
                OutputData[16] = 128;
                OutputData[17] = 128;
                OutputData[18] = 128;
                OutputData[19] = 128;
                OutputData[32] = 128;
                OutputData[34] = 128;
                OutputData[36] = 128;
                OutputData[38] = 128;
                OutputData[40] = 128;
                OutputData[42] = 128;
                OutputData[44] = 128;
                OutputData[46] = 128;
                OutputData[48] = 128;
                OutputData[50] = 128;
                OutputData[52] = 128;
                OutputData[54] = 128;
                OutputData[56] = 128;
                OutputData[58] = 128;
                OutputData[60] = 128;
                OutputData[62] = 128;
            }
        }
    }
}
