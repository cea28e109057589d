namespace Ethernet_IP_Viewer.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Address of the EtherNet/IP device (TCP port 44818).
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string IpAddress
        {
            get { return ((string)(this["IpAddress"])); }
            set { this["IpAddress"] = value; }
        }
    }
}
