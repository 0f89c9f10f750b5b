/*
 * Event data holding one connected-or-not flag, set only by the constructor.
 */
using System;

namespace ZaldeLio
{
    public class ConnectionStateEventArgs : EventArgs
    {
        public bool Connected { get; private set; }

        public ConnectionStateEventArgs(bool bConnected) { Connected = bConnected; }
    }
}
