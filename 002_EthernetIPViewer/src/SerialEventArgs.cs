using System;

namespace Ethernet_IP_Viewer
{
    /// <summary>
    /// Event data of SerialReceivedEventHandler
    /// </summary>
    public class SerialReceivedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Event data of SerialPinChangedEventHandler
    /// </summary>
    public class SerialPinChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Event data of SerialErrorEventHandler
    /// </summary>
    public class SerialErrorEventArgs : EventArgs
    {
    }
}
