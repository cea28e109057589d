using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Ethernet_IP_Viewer
{
    /// <summary>
    /// The EtherNet/IP Viewer's main window, as far as the command edit rows need it: it carries
    /// a command over the device's command channel (index, subindex, read or write, value, send
    /// flag; done when bit 7 of the status changes) with explicit EtherNet/IP messages. The
    /// request goes into the output registers (Modbus object 0x44, service 0x50) and the input
    /// registers (service 0x4D) are read until the status changes.
    /// </summary>
    public class MainForm : Form
    {
        public const int EtherNetIpPort = 44818;
        private const Int16 ModbusObject = 0x44;
        private const int ReplyTimeout = 2000;      // ms

        public byte m_CurrentModule;
        /// <summary>
        /// "DAD 143.1", "DAD 143.2" or "EGM 187.1": selects the DAD_Data or EGM_Data layout.
        /// </summary>
        public string m_DeviceName;
        public string m_IpAddress;

        private TcpClient m_Client;
        private NetworkStream m_Stream;
        private UInt32 m_SessionHandle;
        private byte[] m_OutputData;

        public MainForm()
        {
            m_IpAddress = Properties.Settings.Default.IpAddress;
            m_DeviceName = DeviceName.DAD143_1_Name;
        }

        private bool IsEGM
        {
            get { return m_DeviceName == DeviceName.EGM187_Name; }
        }

        #region Session

        /// <summary>
        /// Connects to the device and registers a session.
        /// </summary>
        public bool OpenSession()
        {
            try
            {
                CloseSession();
                m_Client = new TcpClient(m_IpAddress, EtherNetIpPort);
                m_Stream = m_Client.GetStream();
                m_Stream.ReadTimeout = ReplyTimeout;
                m_OutputData = new byte[IsEGM ? 32 : 12];

                RegisterSessionData sessionData = new RegisterSessionData();
                byte[] data = new byte[4];
                Array.Copy(BitConverter.GetBytes(sessionData.ProtocolVersion), 0, data, 0, 2);
                Array.Copy(BitConverter.GetBytes(sessionData.OptionsFlags), 0, data, 2, 2);
                EncaptulationHeader reply = Transfer(EncaptulationCommand.RegisterSession, data, out data);
                if (reply.Status == 0)
                {
                    m_SessionHandle = reply.SessionHandle;
                    return true;
                }
            }
            catch
            {
            }
            CloseSession();
            return false;
        }

        public void CloseSession()
        {
            try
            {
                if (m_Stream != null)
                {
                    m_Stream.Write(BuildHeader(EncaptulationCommand.UnRegisterSession, 0), 0, 24);
                }
            }
            catch
            {
            }
            if (m_Client != null)
            {
                m_Client.Close();
            }
            m_Client = null;
            m_Stream = null;
        }

        private byte[] BuildHeader(UInt16 command, int length)
        {
            EncaptulationHeader header = new EncaptulationHeader();
            header.Command = command;
            header.Length = (UInt16)length;
            header.SessionHandle = m_SessionHandle;
            byte[] raw = new byte[24];
            Array.Copy(BitConverter.GetBytes(header.Command), 0, raw, 0, 2);
            Array.Copy(BitConverter.GetBytes(header.Length), 0, raw, 2, 2);
            Array.Copy(BitConverter.GetBytes(header.SessionHandle), 0, raw, 4, 4);
            Array.Copy(BitConverter.GetBytes(header.Status), 0, raw, 8, 4);
            Array.Copy(header.SenderContext1, 0, raw, 12, 4);
            Array.Copy(header.SenderContext2, 0, raw, 16, 4);
            Array.Copy(BitConverter.GetBytes(header.OptionsFlags), 0, raw, 20, 4);
            return raw;
        }

        /// <summary>
        /// Sends one encapsulation packet and returns the reply's header; replyData is the reply
        /// after the 24-byte header.
        /// </summary>
        private EncaptulationHeader Transfer(UInt16 command, byte[] data, out byte[] replyData)
        {
            byte[] packet = BuildHeader(command, data.Length).Concat(data).ToArray();
            m_Stream.Write(packet, 0, packet.Length);

            byte[] raw = ReadExactly(24);
            EncaptulationHeader reply = new EncaptulationHeader();
            reply.Command = BitConverter.ToUInt16(raw, 0);
            reply.Length = BitConverter.ToUInt16(raw, 2);
            reply.SessionHandle = BitConverter.ToUInt32(raw, 4);
            reply.Status = BitConverter.ToUInt32(raw, 8);
            replyData = ReadExactly(reply.Length);
            return reply;
        }

        private byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int got = m_Stream.Read(buffer, done, count - done);
                if (got <= 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                done += got;
            }
            return buffer;
        }

        /// <summary>
        /// Sends a register service of the Modbus object in a SendRRData and returns the raw
        /// reply after the encapsulation header (the DAD_Data and EGM_Data offsets count from
        /// there), or null when the device reports an error.
        /// </summary>
        private byte[] SendRegisterService(GetAttReqService request, UInt16 count, byte[] values)
        {
            byte[] cip = new byte[] { request.Service, request.NumberOfWords }
                .Concat(request.SegmentClass.Take(request.SegmentClass[0] == 0x20 ? 2 : 4))
                .Concat(request.SegmentInstance.Take(request.SegmentInstance[0] == 0x24 ? 2 : 4))
                .Concat(BitConverter.GetBytes(request.RegisterAddress))
                .Concat(BitConverter.GetBytes(count))
                .Concat(values).ToArray();

            SendRRDataMain main = new SendRRDataMain();
            main.DataTypeLength = (UInt16)cip.Length;
            byte[] data = BitConverter.GetBytes(main.InterfaceHandle)
                .Concat(BitConverter.GetBytes(main.TimeOut))
                .Concat(BitConverter.GetBytes(main.ItemCount))
                .Concat(BitConverter.GetBytes(main.AddressTypeID))
                .Concat(BitConverter.GetBytes(main.AddressLength))
                .Concat(BitConverter.GetBytes(main.DataTypeID))
                .Concat(BitConverter.GetBytes(main.DataTypeLength))
                .Concat(cip).ToArray();

            byte[] reply;
            if (Transfer(EncaptulationCommand.SendRRData, data, out reply).Status != 0 || reply.Length < 20 || reply[18] != 0)
            {
                return null;
            }
            return reply;
        }

        /// <summary>
        /// Reads the whole input image; null on error.
        /// </summary>
        private byte[] ReadInputRegisters()
        {
            UInt16 count = (UInt16)(IsEGM ? 126 : 11);
            byte[] reply = SendRegisterService(new GetAttReqService(ModbusObject, 1, 0, false), count, new byte[0]);
            if (reply == null)
            {
                return null;
            }
            GetAttReplyServ_C44_S4D_S4E values = new GetAttReplyServ_C44_S4D_S4E();
            values.Service = reply[16];
            values.GeneralStatus = reply[18];
            values.Values = new UInt16[(reply.Length - 20) / 2];
            Buffer.BlockCopy(reply, 20, values.Values, 0, values.Values.Length * 2);
            return values.Values.Length == count ? reply : null;
        }

        private bool WriteOutputRegisters()
        {
            ushort[] words = new ushort[m_OutputData.Length / 2];
            Buffer.BlockCopy(m_OutputData, 0, words, 0, m_OutputData.Length);
            byte[] reply = SendRegisterService(new GetAttReqService(ModbusObject, 1, 0, words), (UInt16)words.Length, m_OutputData);
            if (reply == null)
            {
                return false;
            }
            GetAttReplyServ_C44_S50 written = new GetAttReplyServ_C44_S50();
            written.StartAddress = BitConverter.ToUInt16(reply, 20);
            written.RegistersWritten = BitConverter.ToUInt16(reply, 22);
            return written.RegistersWritten == words.Length;
        }

        #endregion

        #region Command channel

        /// <summary>
        /// Carries out one request; returns the device's status word (low 7 bits 0 = OK), or
        /// 0x7F when the device could not be reached or did not answer.
        /// </summary>
        private UInt16 SendCommand(UInt16 index, byte subIndex, byte module, bool read, int value, out int result)
        {
            result = 0;
            try
            {
                if (m_Stream == null && !OpenSession())
                {
                    return 0x7F;
                }
                int statusAt = IsEGM ? EGM_Data.CmdStatus : DAD_Data.CmdStatus;
                int resultAt = IsEGM ? EGM_Data.CmdRdData : DAD_Data.CmdRdData;
                byte[] input = ReadInputRegisters();
                if (input == null)
                {
                    return 0x7F;
                }
                bool sendBit = BitConverter.ToInt32(input, statusAt) >= 0x80;

                if (IsEGM)
                {
                    m_OutputData[0] = module;
                    m_OutputData[1] = subIndex;
                    Array.Copy(BitConverter.GetBytes(index), 0, m_OutputData, 2, 2);
                    Array.Copy(BitConverter.GetBytes(value), 0, m_OutputData, 4, 4);
                    m_OutputData[10] = (byte)(read ? 1 : 0);
                    m_OutputData[11] = 1;
                }
                else
                {
                    Array.Copy(BitConverter.GetBytes(value), 0, m_OutputData, 0, 4);
                    Array.Copy(BitConverter.GetBytes(index), 0, m_OutputData, 4, 2);
                    m_OutputData[6] = subIndex;
                    m_OutputData[7] = (byte)(read ? 1 : 0);
                    m_OutputData[8] = 1;
                }
                if (!WriteOutputRegisters())
                {
                    return 0x7F;
                }

                UInt16 status = 0x7F;
                DateTime end = DateTime.Now.AddMilliseconds(ReplyTimeout);
                while (DateTime.Now < end)
                {
                    input = ReadInputRegisters();
                    if (input != null && (BitConverter.ToInt32(input, statusAt) >= 0x80) != sendBit)
                    {
                        status = (UInt16)BitConverter.ToInt32(input, statusAt);
                        result = BitConverter.ToInt32(input, resultAt);
                        break;
                    }
                    Thread.Sleep(10);
                }
                // reset send flag
                m_OutputData[IsEGM ? 11 : 8] = 0;
                WriteOutputRegisters();
                return status;
            }
            catch
            {
                CloseSession();
            }
            return 0x7F;
        }

        /// <summary>
        /// Reads a command's value from the module; "IV" and "ID" come as the two low bytes in
        /// hex, REAL as a float, everything else as Int32. Returns the device status word.
        /// </summary>
        public UInt16 ReadCommandValueExp(CommandInfo CmdInfo, byte module, out string value)
        {
            int result;
            value = "";
            UInt16 status = SendCommand(CmdInfo.deviceCanCommand.Index, CmdInfo.deviceCanCommand.Subindex, module, true, 0, out result);
            if ((status & 0x7f) == 0)
            {
                byte[] bytes = BitConverter.GetBytes(result);
                if ((CmdInfo.COMCmd == CmdStr.DeviceVersion) || (CmdInfo.COMCmd == CmdStr.DeviceId))
                {
                    value = bytes[0].ToString("X2") + bytes[1].ToString("X2");
                }
                else if (CmdInfo.deviceCanCommand.DataType == "REAL")
                {
                    value = BitConverter.ToSingle(bytes, 0).ToString();
                }
                else
                {
                    value = result.ToString();
                }
            }
            return status;
        }

        /// <summary>
        /// Writes a command's value (Int32 text) to the module. Returns the device status word.
        /// </summary>
        public UInt16 WriteCommandValue(CommandInfo CmdInfo, byte module, string value)
        {
            int result;
            return SendCommand(CmdInfo.deviceCanCommand.Index, CmdInfo.deviceCanCommand.Subindex, module, false, int.Parse(value), out result);
        }

        #endregion
    }
}
