using System;

namespace DormeVia
{
    /// <summary>
    /// Raised by MainForm when the device connects or disconnects.
    /// </summary>
    public class ConnectEventArgs : EventArgs
    {
        public ConnectEventArgs(bool isConnect)
        {
            this.IsConnect = isConnect;
        }

        public bool IsConnect { get; private set; }
    }
}
