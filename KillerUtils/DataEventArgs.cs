using System;

namespace MivaVio
{
    /// <summary>
    /// Event data carrying one value. The one type for every DataEventArgs the program uses,
    /// whichever of MivaVio, KillerTypes or ValtavexTypes a file imports.
    /// </summary>
    public class DataEventArgs<T> : EventArgs
    {
        public DataEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
