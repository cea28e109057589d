/*
 * Reads and writes a device's process images over Modbus TCP; OpenPort must succeed before any
 * other call. ReadInput and WriteOutput turn image byte ranges into register requests, and
 * Transfer frames each request and reads the reply by its length field. The public methods pack or
 * unpack the structures below with BitConverter at their listed offsets. Errors throw and leave
 * the connection open.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace Modbus_TCP_Viewer
{
    /// <summary>
    /// Results of the Modbus TCP interface
    /// </summary>
    public enum ErrorCodes
    {
        /// <summary>
        /// OpenPort's result when it connects within ReplyTimeout.
        /// </summary>
        NO_ERROR,
        /// <summary>
        /// Connecting failed or took longer than ReplyTimeout.
        /// </summary>
        CONNECTION_ERROR,
        /// <summary>
        /// ipPortStr is set but is not integer text.
        /// </summary>
        ILLEGAL_ADDRESS
    }

    #region Process images
    // The byte layout of each structure is the device's process image (001's Protocol.cs).

    public struct DAD_Data_In
    {
        public int CmdStatus;       // 0
        public int CmdRdData;       // 4
        public float Data1;         // 8
        public float Data2;         // 12
        public UInt16 Qualifier;    // 16
        public byte IoStatus;       // 18
        public byte DataType1;      // 19
        public byte DataType2;      // 20
        /// <summary>
        /// Odd size: ReadInput(0, 21) asks for (0 + 21 + 1) / 2 = 11 registers and drops the 22nd
        /// byte.
        /// </summary>
        public const int Size = 21;
    }

    public struct DAD_Data_Out
    {
        public int CmdWrData;       // 0
        public UInt16 Index;        // 4
        public byte Subindex;       // 6
        public byte RW;             // 7
        public byte SendCmd;        // 8
        public byte ShortCmd;       // 9
        public byte Select1;        // 10
        public byte Select2;        // 11
        public const int Size = 12;
    }

    public struct EGM_Status_In
    {
        public UInt32 ActiveModules;    // 0, bit i-1 = module i
        public int CmdStatus;           // 4
        public int CmdRdData;           // 8
        public const int Size = 12;
    }

    /// <summary>
    /// One module's weight data, 12 bytes from byte 12 + 12 * (module - 1)
    /// </summary>
    public struct EGM_Data_In
    {
        public float Data1;         // 0
        public float Data2;         // 4
        public UInt16 Qualifier;    // 8, high byte: outputs
        public byte DataType1;      // 10
        public byte DataType2;      // 11
        public const int Size = 12;
    }

    public struct EGM_Data_Out
    {
        public byte ModuleNumber;   // 0
        public byte Subindex;       // 1
        public UInt16 Index;        // 2
        public int CmdWrData;       // 4
        public UInt16 Timeout;      // 8
        public byte RW;             // 10
        public byte SendCmd;        // 11
        /// <summary>
        /// May be null; WriteEGM_Out_Data then sends only the 12 fixed bytes.
        /// </summary>
        public byte[] ModuleCmd;    // 12: one byte a module
    }
    #endregion

    /// <summary>
    /// The device over Modbus TCP: the input image is read as input registers (function 4),
    /// the output image written as holding registers (function 16), both from address 0 with
    /// the image bytes in register order; the device name comes from Read Device
    /// Identification (function 43, MEI type 14). A failed read or write throws.
    /// </summary>
    public class ModBusInterface
    {
        private const int DefaultPort = 502;
        /// <summary>
        /// Bounds the connect wait and each stream read and write.
        /// </summary>
        private const int ReplyTimeout = 1000;      // ms

        private PortInfo m_PortInfo;
        private TcpClient m_Client;
        private NetworkStream m_Stream;
        /// <summary>
        /// Incremented before each request, so the first frame carries 1.
        /// </summary>
        private UInt16 m_TransactionId;

        public ModBusInterface(PortInfo portInfo)
        {
            m_PortInfo = portInfo;
        }

        public ErrorCodes OpenPort()
        {
            int port = DefaultPort;
            // An empty string keeps 502 and "5020" gives 5020; the failure path returns at once.
            if (!string.IsNullOrEmpty(m_PortInfo.ipPortStr) && !int.TryParse(m_PortInfo.ipPortStr, out port))
            {
                return ErrorCodes.ILLEGAL_ADDRESS;
            }
            try
            {
                m_Client = new TcpClient();
                // Wait returns false on timeout, and a failed connect makes Wait throw; both end
                // in the catch below.
                if (!m_Client.ConnectAsync(m_PortInfo.ipAddressStr, port).Wait(ReplyTimeout))
                {
                    throw new TimeoutException();
                }
                m_Stream = m_Client.GetStream();
                // With these, a silent device makes Read and Write throw after one second instead
                // of blocking.
                m_Stream.ReadTimeout = ReplyTimeout;
                m_Stream.WriteTimeout = ReplyTimeout;
                return ErrorCodes.NO_ERROR;
            }
            catch
            {
                // Clears both fields, so a read after a failed open throws.
                ClosePort();
            }
            return ErrorCodes.CONNECTION_ERROR;
        }

        public void ClosePort()
        {
            if (m_Client != null)
            {
                m_Client.Close();
            }
            m_Client = null;
            m_Stream = null;
        }

        /// <summary>
        /// Sends one request PDU and returns the reply PDU; an exception reply throws.
        /// </summary>
        private byte[] Transfer(byte[] pdu)
        {
            m_TransactionId++;
            // MBAP header: transaction id high byte first, protocol id 0, then a length counting
            // the unit id plus the PDU, then unit id 1. A 5-byte read PDU gives length 6 and a
            // 12-byte frame.
            byte[] frame = new byte[] { (byte)(m_TransactionId >> 8), (byte)m_TransactionId, 0, 0,
                (byte)((pdu.Length + 1) >> 8), (byte)(pdu.Length + 1), 1 }.Concat(pdu).ToArray();
            m_Stream.Write(frame, 0, frame.Length);

            byte[] header = ReadExactly(7);
            // The length field includes the unit id already read in header[6], hence the minus
            // one.
            byte[] reply = ReadExactly(((header[4] << 8) | header[5]) - 1);
            // An exception reply carries the function code with bit 7 set and the exception code
            // in byte 1, so any mismatch is taken as an exception.
            if (reply[0] != pdu[0])
            {
                throw new InvalidOperationException("Modbus exception " + reply[1]);
            }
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
        /// Reads image bytes [offset, offset + count) from the input registers.
        /// </summary>
        private byte[] ReadInput(int offset, int count)
        {
            int first = offset / 2;
            // Rounds out to whole registers. Offset 3 with count 4 gives first 1 and (3 + 4 + 1) /
            // 2 - 1 = 3 registers, which are image bytes 2 to 7.
            int registers = (offset + count + 1) / 2 - first;
            byte[] reply = Transfer(new byte[] { 4, (byte)(first >> 8), (byte)first, (byte)(registers >> 8), (byte)registers });
            // The reply PDU is function code, byte count, then data, so 2 bytes are skipped, plus
            // 1 when offset is odd. In the example above, reading starts at image byte 3.
            return reply.Skip(2 + offset % 2).Take(count).ToArray();
        }

        /// <summary>
        /// Writes the whole output image from address 0.
        /// </summary>
        private void WriteOutput(byte[] image)
        {
            if (image.Length % 2 != 0)
            {
                // Registers hold two bytes, so an odd image gets one zero byte: 15 bytes are sent
                // as 16, which is 8 registers.
                image = image.Concat(new byte[1]).ToArray();
            }
            int registers = image.Length / 2;
            // Function 16 PDU: start address 0, register count, then the byte count in one byte
            // before the data.
            Transfer(new byte[] { 16, 0, 0, (byte)(registers >> 8), (byte)registers, (byte)image.Length }.Concat(image).ToArray());
        }

        public void ReadDeviceId(out string name)
        {
            // Individual access (code 4) to the product name (object 4)
            byte[] reply = Transfer(new byte[] { 43, 14, 4, 4 });
            // Bytes 0 to 7 of the reply are function, MEI type, access code, conformity,
            // more-follows, next object id, object count and object id. Byte 8 is therefore the
            // name's length, and the name starts at byte 9.
            name = Encoding.ASCII.GetString(reply, 9, reply[8]);
        }

        public void ReadDAD_In_Data(out DAD_Data_In data)
        {
            byte[] image = ReadInput(0, DAD_Data_In.Size);
            // BitConverter uses the host's byte order, so these offsets assume multi-byte values
            // arrive in that order.
            data.CmdStatus = BitConverter.ToInt32(image, 0);
            data.CmdRdData = BitConverter.ToInt32(image, 4);
            data.Data1 = BitConverter.ToSingle(image, 8);
            data.Data2 = BitConverter.ToSingle(image, 12);
            data.Qualifier = BitConverter.ToUInt16(image, 16);
            data.IoStatus = image[18];
            data.DataType1 = image[19];
            data.DataType2 = image[20];
        }

        public void WriteDAD_Out_Data(DAD_Data_Out data)
        {
            byte[] image = new byte[DAD_Data_Out.Size];
            Array.Copy(BitConverter.GetBytes(data.CmdWrData), 0, image, 0, 4);
            Array.Copy(BitConverter.GetBytes(data.Index), 0, image, 4, 2);
            image[6] = data.Subindex;
            image[7] = data.RW;
            image[8] = data.SendCmd;
            image[9] = data.ShortCmd;
            image[10] = data.Select1;
            image[11] = data.Select2;
            WriteOutput(image);
        }

        public void ReadEGM_In_Status(out EGM_Status_In status)
        {
            byte[] image = ReadInput(0, EGM_Status_In.Size);
            status.ActiveModules = BitConverter.ToUInt32(image, 0);
            status.CmdStatus = BitConverter.ToInt32(image, 4);
            status.CmdRdData = BitConverter.ToInt32(image, 8);
        }

        public void ReadEGM_In_Data(byte module, out EGM_Data_In data)
        {
            // module counts from 1: module 3 reads image bytes 36 to 47, which ReadInput maps to
            // registers 18 to 23.
            byte[] image = ReadInput(EGM_Status_In.Size + EGM_Data_In.Size * (module - 1), EGM_Data_In.Size);
            data.Data1 = BitConverter.ToSingle(image, 0);
            data.Data2 = BitConverter.ToSingle(image, 4);
            data.Qualifier = BitConverter.ToUInt16(image, 8);
            data.DataType1 = image[10];
            data.DataType2 = image[11];
        }

        public void WriteEGM_Out_Data(EGM_Data_Out data)
        {
            // Twelve fixed bytes plus one per entry in ModuleCmd.
            byte[] image = new byte[12 + (data.ModuleCmd == null ? 0 : data.ModuleCmd.Length)];
            image[0] = data.ModuleNumber;
            image[1] = data.Subindex;
            Array.Copy(BitConverter.GetBytes(data.Index), 0, image, 2, 2);
            Array.Copy(BitConverter.GetBytes(data.CmdWrData), 0, image, 4, 4);
            Array.Copy(BitConverter.GetBytes(data.Timeout), 0, image, 8, 2);
            image[10] = data.RW;
            image[11] = data.SendCmd;
            if (data.ModuleCmd != null)
            {
                Array.Copy(data.ModuleCmd, 0, image, 12, data.ModuleCmd.Length);
            }
            WriteOutput(image);
        }
    }
}
