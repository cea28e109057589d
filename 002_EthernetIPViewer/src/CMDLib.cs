/*
 * Holds the record types for an EtherNet/IP viewer, in four groups. Command and device descriptors
 * are filled by position from string arrays, and serializable classes lay out encapsulation
 * headers, common-packet items, request services and reply services. Descriptors for raw
 * encapsulation fields take their positions from a shared static offset. GetAttReqService builds
 * logical path segments and keeps a running count of path words. That count changes every time its
 * segment setters run, so each constructor resets it before calling them.
 */
using System;
using System.Globalization;
using System.Text;
using System.Collections.Generic;

namespace Ethernet_IP_Viewer
{
    public class CmdsToSave
    {
        public bool AnalogSave;
        public bool CalibrationSave;
        public bool FactorySave;
        public bool SaveDosed;
        public bool SaveFlow;
        public bool SaveSetpoint;
        public bool WriteParameters;

        /// <summary>
        /// Sets every flag false, so a new instance requests no save or parameter write until a
        /// caller sets a flag.
        /// </summary>
        public CmdsToSave()
        {
            AnalogSave = false;
            CalibrationSave = false;
            FactorySave = false;
            SaveDosed = false;
            SaveFlow = false;
            SaveSetpoint = false;
            WriteParameters = false;
        }
    }

    //Command group
    public struct CommandGroup
    {
        /// <summary>
        /// Matches the one value the constructor reads. An empty array makes the constructor throw
        /// IndexOutOfRangeException.
        /// </summary>
        public const int Length = 1;
        public string CmdGroup;

        public CommandGroup(string[] commandGroupValues)
        {
            CmdGroup = commandGroupValues[0];
        }
    }

    //Command Info
    public struct CommandInfo
    {
        /// <summary>
        /// Matches the values the constructor reads, indexes 0 to 7. Shorter arrays throw
        /// IndexOutOfRangeException, and extra trailing values are ignored.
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
        /// <summary>
        /// Both device descriptors start as default structs with null strings and zero numbers. The
        /// constructor does not fill them from the values, so they must be assigned afterwards.
        /// </summary>
        public DeviceCanCommand deviceCanCommand;
        public DeviceClassCommand deviceClassCommand;

        public CommandInfo(string[] commandInfoValues)
        {
            CommandName = commandInfoValues[0];
            CmdTxt = commandInfoValues[1];
            ShortDesc = commandInfoValues[2];
            CmdAccess = commandInfoValues[3];
            CmdGroup = commandInfoValues[4];
            Protect = commandInfoValues[5];
            SaveCmd = commandInfoValues[6];
            COMCmd = commandInfoValues[7];

            deviceCanCommand = new DeviceCanCommand();
            deviceClassCommand = new DeviceClassCommand();
        }
    }

    //Device object from comand list
    public struct DeviceCanCommand
    {
        /// <summary>
        /// Matches indexes 0 to 6 read by the constructor; Index and Subindex are the only values
        /// parsed rather than kept as text.
        /// </summary>
        public const int Length = 7;
        public string ID;
        public string CommandName;
        public UInt16 Index;
        public Byte Subindex;
        public string DataType;
        public string Min;     //default value for String Type
        public string Max;    //default value for String Type

            
        public DeviceCanCommand(string[] deviceInfoValues)
        {
            ID = deviceInfoValues[0];
            CommandName = deviceInfoValues[1];
            // Parsed as bare hex digits, so "6040" gives 24640. Text above FFFF throws
            // OverflowException, and a "0x" prefix or a non-hex character throws FormatException.
            Index = UInt16.Parse(deviceInfoValues[2], System.Globalization.NumberStyles.HexNumber);
            // Also hex: "1A" gives 26. Anything above FF throws OverflowException.
            Subindex = Byte.Parse(deviceInfoValues[3], System.Globalization.NumberStyles.HexNumber);
            DataType = deviceInfoValues[4];
            Min = deviceInfoValues[5];
            Max = deviceInfoValues[6];
        }
    }

    //Device Class object from Class list
    public struct DeviceClassCommand
    {
        /// <summary>
        /// Matches indexes 0 to 8. Unlike DeviceCanCommand, every value here, including class,
        /// instance and attribute, stays unparsed text.
        /// </summary>
        public const int Length = 9;
        public string ID;
        public string CommandName;
        public string Class;
        public string ServiceCode;
        public string Instance;
        public string Attribute;
        public string DataType;
        public string Min;     //default value for String Type
        public string Max;    //default value for String Type

        public DeviceClassCommand(string[] deviceInfoValues)
        {
            ID = deviceInfoValues[0];
            CommandName = deviceInfoValues[1];
            Class = deviceInfoValues[2];
            ServiceCode = deviceInfoValues[3];
            Instance = deviceInfoValues[4];
            Attribute = deviceInfoValues[5];
            DataType = deviceInfoValues[6];
            Min = deviceInfoValues[7];
            Max = deviceInfoValues[8];
        }
    }

    //Device Class Object from Class2 list
    public struct DeviceClassObject
    {
        public string ID;
        public string ClassName;
        public string Class;
        public string Instance;
        public string NumOfClassAttributes;
        public List<string> ClassAttributes; //Variable list of class objects (String listing in CSV corresponds to class attribute)

        /// <summary>
        /// Fewer than five values throws. NumOfClassAttributes is kept as text and never compared
        /// with the number of attributes actually collected; a seven-value array yields two
        /// attributes whatever it says.
        /// </summary>
        public DeviceClassObject(string[] deviceInfoValues)
        {
            ID = deviceInfoValues[0];
            ClassName = deviceInfoValues[1];
            Class = deviceInfoValues[2];
            Instance = deviceInfoValues[3];
            NumOfClassAttributes = deviceInfoValues[4];
            ClassAttributes = new List<string>();
            for (int i = 5; i < deviceInfoValues.Length; i++)
            {
                ClassAttributes.Add(deviceInfoValues[i]);
            }
        }
    }

    public struct NS_ElementInfo
    {
        public string SlotNumber;
        public int ParamType; //0 = Can Command, 1 = Class Command, 2 = Object Command

        public NS_ElementInfo(string slotNumber, int paramType)
        {
            SlotNumber = slotNumber;
            ParamType = paramType;
        }
    }

    public struct EncaptulationCommandInfo
    {
        public UInt16 EncapCommand;
        public string EncapCommandString;

        public EncaptulationCommandInfo(UInt16 encapCommand, string encapCommandString)
        {
            this.EncapCommand = encapCommand;
            this.EncapCommandString = encapCommandString;
        }
    }

    [Serializable]
    public class EncaptulationHeader
    {
        public UInt16 Command; //Encapsulation Command
        public UInt16 Length; //Length of data inside of the Encap Header
        public UInt32 SessionHandle;
        public UInt32 Status; //Status code for if there was a valid command
        public UInt32 OptionsFlags;
        /// <summary>
        /// The two four-byte arrays together carry eight bytes of sender context, and every new
        /// header starts with both zeroed.
        /// </summary>
        public byte[] SenderContext1 = new byte[4];
        public byte[] SenderContext2 = new byte[4];

        public EncaptulationHeader(){}
    }

    [Serializable]
    public class RegisterSessionData
    {
        /// <summary>
        /// Defaults to protocol version 1 and leaves options at zero.
        /// </summary>
        public UInt16 ProtocolVersion = 0x01;
        public UInt16 OptionsFlags;

        public RegisterSessionData() { }
    }

    [Serializable]
    public class SendRRDataMain
    {
        public UInt32 InterfaceHandle;
        /// <summary>
        /// The address item type and length default to zero, giving an empty address item. 0xB2 is
        /// the common packet format ID for an unconnected data item.
        /// </summary>
        public UInt16 TimeOut = 30;
        public UInt16 ItemCount = 0x02;
        public UInt16 AddressTypeID;
        public UInt16 AddressLength;
        public UInt16 DataTypeID = 0xB2;
        public UInt16 DataTypeLength;

        public SendRRDataMain() { }
    }

    [Serializable]
    public class SendUnitDataMain
    {
        public UInt32 InterfaceHandle;
        public UInt16 TimeOut;
        public UInt16 ItemCount = 0x02;
        /// <summary>
        /// 0xA1 is the connected address item, whose four data bytes carry AddressData. 0xB1 is the
        /// connected data item, which is preceded by DataSequenceNumber.
        /// </summary>
        public UInt16 AddressTypeID = 0xA1;
        public UInt16 AddressLength = 0x04;
        public UInt32 AddressData;
        public UInt16 DataTypeID = 0xB1;
        public UInt16 DataTypeLength;
        public UInt16 DataSequenceNumber;

        public SendUnitDataMain() { }
    }

    [Serializable]
    public class GetAttReqService
    {
        /// <summary>
        /// Field initialisers run before every constructor body, so each request starts as a
        /// single-attribute get on class 1, instance 1, attribute 1, with a three-word path. A word
        /// here is two path bytes: an 8-bit segment adds one, and a 16-bit segment adds two.
        /// </summary>
        public byte Service = Services.GetAttSingReq;
        public byte NumberOfWords = 0x03;
        public byte[] SegmentClass = { 0x20, 0x01, 0x00, 0x00 };
        public byte[] SegmentInstance = { 0x24, 0x01, 0x00, 0x00 };
        public byte[] SegmentAttribute = { 0x30, 0x01, 0x00, 0x00 };
        public ushort RegisterAddress;
        /// <summary>
        /// Defaults to six zero values; the set and write constructors replace it with the caller's
        /// array reference.
        /// </summary>
        public ushort[] SetAttributeValue = { 0, 0, 0, 0, 0, 0 };

        /// <summary>
        /// Only GetAttAllReq drops the attribute segment and lowers the count to two words. Any
        /// other service keeps the default class 1, instance 1, attribute 1 path.
        /// </summary>
        public GetAttReqService(byte service)
        {
            Service = service;
            if (service == Services.GetAttAllReq)
            {
                NumberOfWords = 0x02;
                SegmentAttribute = null;
            }
        }
        /// <summary>
        /// Starts the count at zero so SetClassInstance alone decides it. Class 1 with instance 1
        /// gives 2 words; class 300 with instance 1 gives 3.
        /// </summary>
        public GetAttReqService(Int16 classObj, Int16 instanceObj)
        {
            Service = Services.GetAttAllReq;
            NumberOfWords = 0x00;

            SetClassInstance(classObj, instanceObj);
            SegmentAttribute = null;
        }
        /// <summary>
        /// Service is not assigned here, so it keeps the GetAttSingReq field default even though
        /// the attribute segment is null.
        /// </summary>
        public GetAttReqService(Int16 classObj, Int16 instanceObj, ushort[] setAttributeValue)
        {
            NumberOfWords = 0x00;
            SegmentAttribute = null;

            SetClassInstance(classObj, instanceObj);
            SetAttributeValue = setAttributeValue;
        }

        public GetAttReqService(Int16 classObj, Int16 instanceObj, Int16 attributeObj)
        {
            Service = Services.GetAttSingReq;
            NumberOfWords = 0x00;

            SetClassInstance(classObj, instanceObj);
            SetAttribute(attributeObj);
        }

        /// <summary>
        /// isSet picks a single-attribute set rather than a get. The count becomes the class,
        /// instance and attribute words added by the two setters.
        /// </summary>
        public GetAttReqService(Int16 classObj, Int16 instanceObj, Int16 attributeObj, ushort[] setAttributeValue, bool isSet)
        {
            Service = isSet ? Services.SetAttSingReq : Services.GetAttSingReq;
            NumberOfWords = 0x00;

            SetClassInstance(classObj, instanceObj);
            SetAttribute(attributeObj);

            SetAttributeValue = setAttributeValue;
        }

        /// <summary>
        /// isHolding selects a holding-register read over an input-register read. The register
        /// address travels in its own field and adds nothing to NumberOfWords.
        /// </summary>
        public GetAttReqService(Int16 classObj, Int16 instanceObj, UInt16 addressObj, bool isHolding)
        {
            Service = isHolding ? Services.ReadHoldRegsReq : Services.ReadInputRegsReq;
            NumberOfWords = 0x00;
            SegmentAttribute = null;

            SetClassInstance(classObj, instanceObj);
            RegisterAddress = addressObj;
        }
        /// <summary>
        /// Always a holding-register write. The attribute segment is dropped and the values go in
        /// SetAttributeValue.
        /// </summary>
        public GetAttReqService(Int16 classObj, Int16 instanceObj, UInt16 addressObj, ushort[] setAttributeValue)
        {
            Service = Services.WriteHoldRegsReq;
            NumberOfWords = 0x00;
            SegmentAttribute = null;

            SetClassInstance(classObj, instanceObj);
            RegisterAddress = addressObj;
            SetAttributeValue = setAttributeValue;

        }

        /// <summary>
        /// Adds to NumberOfWords rather than setting it, so a second call on the same object counts
        /// the path twice. Values under 256 use the one-byte forms 0x20 and 0x24 with two padding
        /// zeros. Larger ones use the 16-bit forms 0x21 and 0x25 with a pad byte, then the value.
        /// For example, class 0x44 gives {0x20,0x44,0,0} and adds 1. Class 300 on a little-endian
        /// machine gives {0x21,0,0x2C,0x01} and adds 2.
        /// </summary>
        public void SetClassInstance(Int16 classObj, Int16 instanceObj)
        {
            // A negative value also takes this branch, and the cast keeps only its low byte, so -1
            // becomes 0xFF.
            if (classObj < 256)
            {
                SegmentClass[0] = 0x20;
                SegmentClass[1] = (byte)classObj;
                SegmentClass[2] = 0x00;
                SegmentClass[3] = 0x00;
                NumberOfWords++;
            }
            else
            {
                byte[] selectedClass = BitConverter.GetBytes(classObj);
                SegmentClass[0] = 0x21;
                SegmentClass[1] = 0x00;
                SegmentClass[2] = selectedClass[0];
                SegmentClass[3] = selectedClass[1];
                NumberOfWords += 2;
            }
            if (instanceObj < 256)
            {
                SegmentInstance[0] = 0x24;
                SegmentInstance[1] = (byte)instanceObj;
                SegmentInstance[2] = 0x00;
                SegmentInstance[3] = 0x00;
                NumberOfWords++;
            }
            else
            {
                byte[] selectedInstance = BitConverter.GetBytes(instanceObj);
                SegmentInstance[0] = 0x25;
                SegmentInstance[1] = 0x00;
                SegmentInstance[2] = selectedInstance[0];
                SegmentInstance[3] = selectedInstance[1];
                NumberOfWords += 2;
            }
        }

        /// <summary>
        /// Writes into the existing array, so SegmentAttribute must not be null. The constructors
        /// that null it never call this. Words are counted the same way as in SetClassInstance.
        /// </summary>
        public void SetAttribute(Int16 attributeObj)
        {
            if (attributeObj < 256)
            {
                SegmentAttribute[0] = 0x30;
                SegmentAttribute[1] = (byte)attributeObj;
                SegmentAttribute[2] = 0x00;
                SegmentAttribute[3] = 0x00;
                NumberOfWords++;
            }
            else
            {
                byte[] selectedAttribute = BitConverter.GetBytes(attributeObj);
                SegmentAttribute[0] = 0x31;
                SegmentAttribute[1] = 0x00;
                SegmentAttribute[2] = selectedAttribute[0];
                SegmentAttribute[3] = selectedAttribute[1];
                NumberOfWords += 2;
            }
        }

        /// <summary>
        /// Reverses SetClassInstance: a 0x20 type byte returns byte 1. Any other type byte is read
        /// as a little-endian 16-bit value, so {0x21,0,0x2C,0x01} gives 44 + 256 = 300.
        /// </summary>
        public Int16 GetClass()
        {
            if (SegmentClass[0] == 0x20)
            {
                return SegmentClass[1];
            }
            else
            {
                return (Int16)(SegmentClass[2] + (SegmentClass[3] * 256));
            }
        }

        /// <summary>
        /// Same decoding for the instance segment, keyed on the 0x24 type byte.
        /// </summary>
        public Int16 GetInstance()
        {
            if (SegmentInstance[0] == 0x24)
            {
                return SegmentInstance[1];
            }
            else
            {
                return (Int16)(SegmentInstance[2] + (SegmentInstance[3] * 256));
            }
        }
    }

    [Serializable]
    public class ForwardOpenService
    {
        public byte Service = Services.ForwardOpenReq; //Fixed Command Word
        public byte NumberOfWords = 0x02; //Fixed Command Word
        /// <summary>
        /// Segments here are two bytes long, unlike the four-byte arrays in GetAttReqService. The
        /// fixed count of two words covers only class and instance.
        /// </summary>
        public byte[] SegmentClass = { 0x20, 0x06 }; //Fixed Command Word
        public byte[] SegmentInstance = { 0x24, 0x01 }; //Fixed Command Word
        public byte PriorityTimeTick = 0x07; //Command Specific Forward Open word
        public byte TimeOutTicks = 0xEA;
        public uint O_T_NetConId = 0x00000000;
        public uint T_O_NetConId = 123456789;
        public UInt16 ConSerialNum = 1234;
        public UInt16 O_VendorId;
        public uint O_SerialNumber;
        public byte ConTimeOutMultiplier;
        /// <summary>
        /// Three zero bytes sit between the timeout multiplier and the first RPI field.
        /// </summary>
        public byte[] Reserved = {0,0,0};
        public uint O_T_RPI = 10000000;
        public UInt16 O_T_NetConPar = 0x43FF;
        public uint T_O_RPI = 10000000;
        public UInt16 T_O_NetConPar = 0x43FF;
        public byte TransClassTrig = 0xA3;

        public UInt16[] SetPathValue = new UInt16[14]; //Flexible Path word. Used to set different words for attribute/register, input, output, and optional connection points.
    }

    [Serializable]
    public class ForwardCloseService
    {
        /// <summary>
        /// Shares the fixed request prefix with ForwardOpenService but has no connection IDs, RPI
        /// or trigger fields, and its reserved field is a single byte.
        /// </summary>
        public byte Service = Services.ForwardCloseReq; //Fixed Command Word
        public byte NumberOfWords = 0x02; //Fixed Command Word
        public byte[] SegmentClass = { 0x20, 0x06 }; //Fixed Command Word
        public byte[] SegmentInstance = { 0x24, 0x01 }; //Fixed Command Word
        public byte PriorityTimeTick = 0x07; //Command Specific Forward Open word
        public byte TimeOutTicks = 0xEA;
        public UInt16 ConSerialNum = 1234;
        public UInt16 O_VendorId;
        public uint O_SerialNumber;
        public byte Reserved;

        public UInt16[] SetPathValue = new UInt16[14];
    }

    /// <summary>
    /// Every reply class starts with the same four header bytes. The status and value arrays stay
    /// null until a caller assigns them.
    /// </summary>
    [Serializable]
    public class GetAttReplyServGeneralClass //Generic Get Attribute Reply, including: NOP, Get_Att_Single, Get_Att_Multi
    {
        public byte Service;
        public byte Reserved;
        public byte GeneralStatus;
        public byte AddStatusLength;
        public UInt16[] AddStatus;

        public UInt16[] Values;

        public GetAttReplyServGeneralClass() { }
    }

    [Serializable]
    public class GetAttReplyServClassInstance_0
    {
        public byte Service;
        public byte Reserved;
        public byte GeneralStatus;
        public byte AddStatusLength;
        public UInt16[] AddStatus;
        /// <summary>
        /// Revision through LastInstanceAttr follow the reply header and status as 16-bit values.
        /// </summary>
        public UInt16 Revision;
        public UInt16 MaxInstance;
        public UInt16 NumOfInstance;
        public UInt16 LastClassAttr;
        public UInt16 LastInstanceAttr;

        public GetAttReplyServClassInstance_0() { }
    }

    [Serializable]
    public class GetAttReplyServ_C1_I1
    {
        public byte Service;
        public byte Reserved;
        public byte GeneralStatus;
        public byte AddStatusLength;
        /// <summary>
        /// The additional status is held as bytes here, while the general and register reply
        /// classes use 16-bit words.
        /// </summary>
        public byte[] AddStatus;
        /// <summary>
        /// Vendor through product name mirror the identity fields of ListIdentityReplyData.
        /// </summary>
        public UInt16 VendorID;
        public UInt16 DeviceType;
        public UInt16 ProductCode;
        public byte MajorRevision;
        public byte MinorRevision;
        public Int16 Status;
        public UInt32 SerialNumber;
        public string ProductName;

        public GetAttReplyServ_C1_I1() { }
    }

    [Serializable]
    public class GetAttReplyServ_C44_S4D_S4E //Get_Att_Single for reading and writing holding and input registers, which contain ushort values
    {
        public byte Service;
        public byte Reserved;
        public byte GeneralStatus;
        public byte AddStatusLength;
        public UInt16[] AddStatus;

        public UInt16[] Values;

        public GetAttReplyServ_C44_S4D_S4E() { }
    }

    [Serializable]
    public class GetAttReplyServ_C44_S50
    {
        public byte Service;
        public byte Reserved;
        public byte GeneralStatus;
        public byte AddStatusLength;
        public UInt16[] AddStatus;

        /// <summary>
        /// Replaces the value array of the read replies with the start address and the count of
        /// registers written.
        /// </summary>
        public UInt16 StartAddress;
        public UInt16 RegistersWritten;

        public GetAttReplyServ_C44_S50() { }
    }

    [Serializable]
    public class GetAttReplyServ_C245_I1
    {
        public byte Service;
        public byte Reserved;
        public byte GeneralStatus;
        public byte AddStatusLength;
        public byte[] AddStatus;

        public UInt32 Status;
        public UInt32 ConfCapability;
        public UInt32 ConfControl;
        public string DomainName;
        public string HostName;

        /// <summary>
        /// The link path defaults to class 0xF6, instance 1, in two one-byte segments.
        /// </summary>
        public UInt16 LnkPathSize = 0x02; //2 bytes
        public byte[] LnkSegmentClass = { 0x20, 0xF6 };
        public byte[] LnkSegmentInstance = { 0x24, 0x01 };

        /// <summary>
        /// Each address is a four-byte array that starts with preset bytes.
        /// </summary>
        public byte[] IP_Address = { 0x26, 0x0B, 168, 192 };
        public byte[] NetworkMask = { 0x00, 255, 255, 255 };
        public byte[] GatewayAddress = { 0, 0, 0, 0 };
        public byte[] NameServer = { 0, 0, 0, 0 };
        public byte[] NameServer2 = { 0, 0, 0, 0 };

        public GetAttReplyServ_C245_I1() { }
    }

    [Serializable]
    public class GetAttReplyServ_C246_I1
    {
        public byte Service;
        public byte Reserved;
        public byte GeneralStatus;
        public byte AddStatusLength;
        public byte[] AddStatus;

        public UInt32 InterfaceSpeed;
        public UInt32 InterfaceFlags;
        /// <summary>
        /// Starts as six zero bytes.
        /// </summary>
        public byte[] PhysicalAddress = { 0, 0, 0, 0, 0, 0 };

        public GetAttReplyServ_C246_I1() { }
    }

    [Serializable]
    public class ForwardOpenCloseReplyServ
    {
        public byte Service;
        public byte Reserved;
        public byte GeneralStatus;
        public byte AddStatusLength;
        public UInt16[] AddStatus;

        /// <summary>
        /// A single layout serves replies to both forward open and forward close.
        /// </summary>
        public UInt32 O_T_NetConId;
        public UInt32 T_O_NetConId;
        public UInt16 ConSerialNum;
        public UInt16 O_VendorId;
        public UInt32 O_SerialNumber;
        public UInt32 O_T_API;
        public UInt32 T_O_API;
        public byte AppReplySize;
        public byte Reserved2;
        public byte RemainingPathSize;

        public ForwardOpenCloseReplyServ() { }
    }


    [Serializable]
    public class ListServicesReplyData
    {
        public UInt16 ItemCount;
        public UInt16 ItemID;
        public UInt16 ItemLength;
        public UInt16 ProtocolVersion;
        public UInt16 CapabilityFlags;
        public string ServiceName;

        public ListServicesReplyData() { }
    }

    [Serializable]
    public class ListIdentityReplyData //ListIdentityReply Command structure
    {
        public UInt16 ItemCount;
        public UInt16 ItemID;
        public UInt16 ItemLength;
        public UInt16 ProtocolVersion;
        /// <summary>
        /// SA_Family, SA_Port and SA_Addr, followed by the two zero arrays, make up a 16-byte
        /// socket address: 2 + 2 + 4 + 4 + 4.
        /// </summary>
        public Int16 SA_Family;
        public UInt16 SA_Port;
        public UInt32 SA_Addr;
        public byte[] SA_Zero1 = { 0, 0, 0, 0 };
        public byte[] SA_Zero2 = { 0, 0, 0, 0 };
        public UInt16 VendorID;
        public UInt16 DeviceType;
        public UInt16 ProductCode;
        public byte MajorRevision;
        public byte MinorRevision;
        public Int16 Status;
        public UInt32 SerialNumber;
        public string ProductName;
        public byte State;

        public ListIdentityReplyData() { }
    }

    [Serializable]
    public class ListInterfaceReplyData
    {
        /// <summary>
        /// Holds only the item count; no per-item fields are defined.
        /// </summary>
        public UInt16 ItemCount;

        public ListInterfaceReplyData() { }
    }

    // Encap structure: Encap data field, CIP type, CIP type str, raw field position, raw field length
    public struct EncapHeaderDataFieldInfo
    {
        public string Name;
        public CIPType FieldCIPType;
        public string FieldCIPTypeStr;
        public int RawFieldPosition;
        public byte RawFieldLength;

        public EncapHeaderDataFieldInfo(string name, CIPType fieldCIPType, string fieldCIPTypeStr, int rawFieldPosition, byte rawFieldLength)
        {
            Name = name;
            FieldCIPType = fieldCIPType;
            FieldCIPTypeStr = fieldCIPTypeStr;
            // Reads the shared offset at construction time, so changing it later does not move
            // descriptors already built. With an offset of 6, position 10 is stored as 16.
            RawFieldPosition = rawFieldPosition + GeneralRR_UnitOffset.val;
            RawFieldLength = rawFieldLength;
        }
    }

    /// <summary>
    /// Static and mutable, so it affects every EncapHeaderDataFieldInfo constructed anywhere after
    /// it is set. At its default of 0, positions are stored unchanged.
    /// </summary>
    public static class GeneralRR_UnitOffset
    {
        public static int val = 0;
    }
}
