using ObriVik;

using RN.Enum;
namespace ZenviRio
{
    public enum PageNumbers
    {
        Overview,
        Applications,
        Wifi,
        Settings,
        /// <summary>
        /// MAX_PAGE aliases Settings, so it equals the last fixed page's value (3); adding a page
        /// after Settings needs this alias moved to stay the maximum.
        /// </summary>
        MAX_PAGE = Settings,
    }

    /// <summary>
    /// Supplies extra pages beyond the fixed ones listed in PageNumbers.
    /// </summary>
    public interface IAddInManager
    {

        /// <summary>
        /// Return the number of ADD-IN pages supported
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Create an instance of an add-in
        /// </summary>
        /// <returns>An new instance of a page for navagiation control</returns>
        INavPage CreateInstance(int iIndex);


        /// <summary>
        /// Called by main control when it is about to close
        /// </summary>
        void Closing();


    }


}
