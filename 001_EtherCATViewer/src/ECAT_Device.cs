using System;

namespace EtherCAT_Viewer
{
    /// <summary>
    /// A slave on the EtherCAT bus, with its identification and process images as the master
    /// reports them.
    /// </summary>
    public class ECAT_Device
    {
        public uint Device;         // 1-based bus position, passed to every ECAT_Driver call
        public string Name;
        public string DeviceId;
        public string Version;
        public string Address;
        public string UniqueId;
        public byte[] InputData;
        public byte[] OutputData;

        public ECAT_Device(uint slave)
        {
            Device = slave;
            ECAT_Driver.GetDeviceIdentification(slave);
            Name = ECAT_Driver.GetDeviceInfo(slave, DeviceInfoParam.Name);
            DeviceId = ECAT_Driver.GetDeviceInfo(slave, DeviceInfoParam.TypeId);
            Version = ECAT_Driver.GetDeviceInfo(slave, DeviceInfoParam.Rev);
            Address = ECAT_Driver.GetDeviceInfo(slave, DeviceInfoParam.Config_Address);
            UniqueId = ECAT_Driver.GetDeviceInfo(slave, DeviceInfoParam.ManufacturerId) + ":" + DeviceId;

            int size;
            InputData = new byte[int.TryParse(ECAT_Driver.GetDeviceInfo(slave, DeviceInfoParam.InputSize), out size) ? size : 0];
            OutputData = new byte[int.TryParse(ECAT_Driver.GetDeviceInfo(slave, DeviceInfoParam.OutputSize), out size) ? size : 0];
        }
    }
}
