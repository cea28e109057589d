using System;
using System.IO.Ports;

namespace EtherCAT_Viewer
{
    /// <summary>
    /// The device's serial service port: plain ASCII commands ("ID", "BR", "NA 10.0.0.5", ...)
    /// ended by a carriage return, each answered by one line holding the value, "OK" or "ERR".
    /// Port name and baud rate come from PortInfo.
    /// </summary>
    public class ComPortInterface
    {
        private const int ReplyTimeout = 500;   // ms

        private PortInfo m_PortInfo;
        private SerialPort m_SerialPort;

        public ComPortInterface(PortInfo portInfo)
        {
            m_PortInfo = portInfo;
        }

        public DeviceResult OpenPort()
        {
            if (m_SerialPort != null && m_SerialPort.IsOpen)
            {
                return DeviceResult.PortAlreadyOpened;
            }
            try
            {
                m_SerialPort = new SerialPort(m_PortInfo.comPort, m_PortInfo.comBaudRate, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One);
                m_SerialPort.NewLine = "\r";
                m_SerialPort.ReadTimeout = ReplyTimeout;
                m_SerialPort.WriteTimeout = ReplyTimeout;
                m_SerialPort.Open();
                m_SerialPort.DiscardInBuffer();
                return DeviceResult.Ok;
            }
            catch
            {
                m_SerialPort = null;
            }
            return DeviceResult.PortOpenError;
        }

        /// <summary>
        /// Closing a port that is not open does nothing.
        /// </summary>
        public DeviceResult ClosePort()
        {
            if (m_SerialPort == null)
            {
                return DeviceResult.PortAlreadyClosed;
            }
            try
            {
                m_SerialPort.Close();
            }
            catch
            {
                return DeviceResult.PortCloseError;
            }
            finally
            {
                m_SerialPort = null;
            }
            return DeviceResult.Ok;
        }

        /// <summary>
        /// Reads the device id ("1870", "1430", ...); a device that answers "ERR" gives Ok with
        /// deviceId "ERR".
        /// </summary>
        public DeviceResult TestPort(out string deviceId)
        {
            return ReadCommand(CmdStr.DeviceId, out deviceId);
        }

        /// <summary>
        /// Sends the command and returns the device's reply line ("ERR" included) with Ok.
        /// </summary>
        public DeviceResult ReadCommand(string command, out string reply)
        {
            return Transfer(command, out reply);
        }

        public DeviceResult WriteCommand(string command, string value)
        {
            return CheckWriteReply(command + " " + value);
        }

        public DeviceResult WriteCommand(string command)
        {
            return CheckWriteReply(command);
        }

        private DeviceResult CheckWriteReply(string line)
        {
            string reply;
            DeviceResult status = Transfer(line, out reply);
            if (status == DeviceResult.Ok && reply != OKString.Ok)
            {
                return DeviceResult.WriteBadCmdERR;
            }
            return status;
        }

        private DeviceResult Transfer(string line, out string reply)
        {
            reply = "";
            if (m_SerialPort == null || !m_SerialPort.IsOpen)
            {
                return DeviceResult.PortNotOpened;
            }
            try
            {
                m_SerialPort.DiscardInBuffer();
                m_SerialPort.Write(line + "\r");
                do
                {
                    reply = m_SerialPort.ReadLine().Trim();
                }
                while (reply == "");
                return DeviceResult.Ok;
            }
            catch (TimeoutException)
            {
                return DeviceResult.DeviceTimeout;
            }
            catch
            {
            }
            return DeviceResult.DeviceReadWriteError;
        }
    }
}
