namespace EtherCAT_Viewer
{
    /// <summary>
    /// Događaj da smo primili nešto na port
    /// </summary>
    /// <param name="sender"></param>
    public delegate void SerialReceivedEventHandler(object sender, byte[] rxdata, SerialReceivedEventArgs e);

    /// <summary>
    /// Event da je došlo do nekih promjena na pinovima
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SerialPinChangedEventHandler(object sender, SerialPinChangedEventArgs e);

    /// <summary>
    /// Event da se pojavila greška
    /// </summary>
    /// <param name="sender"></param>
    public delegate void SerialErrorEventHandler(object sender, SerialErrorEventArgs e);
}
