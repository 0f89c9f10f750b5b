using System;
using DevExpress.XtraEditors;
using KillerAddIn;

namespace ZenviRio
{
    /// <summary>
    /// This interface is used by NavBarPages to populate all of the nav bar pages
    /// </summary>
    interface INavPageHost
    {
        /// <summary>
        /// Getter for the individual panel pages created at initialization time by either method below.
        /// </summary>
        DevExpress.XtraEditors.XtraPanel GetPage(KillerAddIn.PageNumbers PageIndex);

        /// <summary>
        /// Convenience for NavBarPages to save finding it too many different ways
        /// </summary>
        DevExpress.XtraEditors.XtraPanel GetCurrentlyVisiblePage();

        /// <summary>
        /// Create extra pages to hold the add-in pages
        /// </summary>
        void CreateExtraTabPages(int iNumberPages);
      
        /// <summary>
        /// Show one of the visible buttons or not
        /// </summary>
        void ShowButton(int iPageNumber, Boolean bShow);

        /// <summary>
        /// Set the button text for one of the pages
        /// </summary>
        void SetButtonText(int iPageNumber, String strButtonText);
        
        /// <summary>
        /// Set the button image for one of the pages
        /// </summary>
        void SetButtonImage(int iPageNumber, System.Drawing.Image imageButton);
    }
}
