namespace AlmeZo
{
    /// <summary>
    /// C++ Adapter Invoker must subscribe to this contract.
    /// </summary>
    public interface ISimpleLogger
    {
        /// <summary>
        /// The Adapter is expected to do exactly what it was able to do before 'ISimpleLogger' existed.
        /// </summary>
        /// <param name="message">The expected payload is single line. Don't send event listing.</param>
        void Log(string message);
    }
}
