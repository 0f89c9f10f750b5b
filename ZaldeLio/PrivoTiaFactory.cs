namespace ZaldeLio
{
    /// <summary>
    /// This factory provides an IPrivoTia.
    /// </summary>
    public class PrivoTiaFactory
    {
        /// <summary>
        /// This method creates an IPrivoTia.
        /// </summary>
        /// <returns>This returns an IPrivoTia.</returns>
        public static IPrivoTia CreateService()
        {
            // Each call builds a new wrapper, and each wrapper subscribes once more to the
            // controller's static event, so creating many instances multiplies notifications.
            return new PrivoTia();
        }
    }
}
