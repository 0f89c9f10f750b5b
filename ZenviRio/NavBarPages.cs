using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using KillerAddIn;
using ZaldeLio;
using KillerUtils;
using Microsoft.Win32;

namespace ZenviRio
{
    /// <summary>
    /// This class handles the initialization and add-in functions main nav bar pages
    /// </summary>
    class NavBarPages
    {
        #region Private constants

        /// <summary>
        /// Registry value that picks the start page: when it reads 1, Page_Categories is shown in
        /// the overview slot; any other value, or a missing value (default 0), gives Page_Overview.
        /// </summary>
        private const string REGKEY_VALUE_CATEGORIESINOVERVIEW = "App_CategoriesInOverview";

        private const string ZENVIRIO_ADDIN_DLL = "ZenviRio_Addin.dll";
        private const string ZENVIRIO_ADDIN_ROUTER = "DorroVan.dll";
        private const string ZENVIRIO_ADDIN_ROUTER_CLASSFACTORY = "DorroVan.KillerAddInFactory";
        private const string ZENVIRIO_ADDIN_XTEND = "ZenviRio_xTend.dll";
        private const string ZENVIRIO_ADDIN_XTEND_CLASSFACTORY = "ZenviRio_xTend.KillerAddInFactory";

        #endregion

        #region Private variables

        /// <summary>
        /// Set only after the whole page and add-in setup finishes without throwing. If any step
        /// throws, the flag stays false and a later call retries; the per-page null checks keep
        /// pages that were already built from being created twice.
        /// </summary>
        private static bool _bInitialized = false;

        private static INavPage _Page_Overview = null;
        private static INavPage _Page_Applications = null;
        private static INavPage _Page_Wifi = null;
        private static INavPage _Page_Settings = null;
        private static INavPage _Page_AddIn1 = null; // DorroVan.dll
        private static INavPage _Page_AddIn2 = null; // ZenviRio_xTend.dll

        /// <summary>
        /// Created once, when the class is first used, and shared by every built-in page and
        /// add-in. GetIPrivoTia hands out this same instance.
        /// </summary>
        private static ZaldeLio.IPrivoTia _IPrivoTia = ZaldeLio.PrivoTiaFactory.CreateService();
        private static KillerAddIn.IKillerAddInFactory _pIKillerAddInFactory = null;
        /// <summary>
        /// Order here is the add-in index: extra page N, radial menu item ID N and
        /// GetNavPageFromAddInIndex(N) all point to the same entry, so the list must not be
        /// reordered after loading.
        /// </summary>
        private static List<INavPage> _listINavPageAddInsWindowed = new List<INavPage>(); // Window add-ins
        private static List<KillerAddIn.IKillerAddIn> _listINavPageAddInsWindowless = new List<IKillerAddIn>(); // Windowless add-ins
        private static INavPageHost _INavPageHost = null;
        private static KillerAddIn.IKillerAddInHost _IKillerAddInHost = null;

        /// <summary>
        /// Replaced on each ShowAddInMenu call, so a menu click reports only to the most recently
        /// registered callback.
        /// </summary>
        private static AddInItemClick _AddInItemClick = null;

        #endregion

        /// <summary>
        /// Callback for a selected add-in item in the radial menu
        /// </summary>
        public delegate void AddInItemClick(int iItemIndex);

        /// <summary>
        /// The ZaldeLio interface pointer is used by the add-ins so it's exposed here.
        /// </summary>
        internal static ZaldeLio.IPrivoTia GetIPrivoTia()
        {
            return _IPrivoTia;
        }

        /// <summary>
        /// Creates and initializes the form's nav bar pages and add-in pages if the are any.
        /// </summary>
        /// <param name="IkillerAddInHost">The port interface which allows ObriVik to communicate with Windows</param>
        /// <param name="InavPageHost">The port interface which allows ObriVik to communicate with DevExpress</param>
        internal static void InitializePages(KillerAddIn.IKillerAddInHost IkillerAddInHost, INavPageHost InavPageHost)
        {
            // Any exception anywhere in page setup is swallowed. The form still opens, but pages
            // after the failure point stay unbuilt and _bInitialized stays false.
            try
            {
                // The hosts are stored before the initialized check, so a repeat call still swaps
                // in new host references even when no pages are rebuilt.
                _INavPageHost = InavPageHost;
                _IKillerAddInHost = IkillerAddInHost;

                // Only create page once
                if (!_bInitialized)
                {
                    // Create ObriVik nav bar controls and assign them to a container panel
                    if (_Page_Overview == null)
                    {
                        // Reads under HKEY_LOCAL_MACHINE, so the choice applies to every user on
                        // the machine.
                        if (RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, "SOFTWARE\\CalviVel\\Killer", REGKEY_VALUE_CATEGORIESINOVERVIEW, 0) == 1)
                        {
                            _Page_Overview = new ObriVik.Page_Categories(_IPrivoTia);
                        }
                        else
                        {
                            _Page_Overview = new ObriVik.Page_Overview(_IPrivoTia);
                        }
                        // Each page is initialized before it is parented and docked, and its
                        // width-change handler is attached, so it is ready before it is shown in
                        // its host panel.
                        _Page_Overview.Initialize(_IKillerAddInHost, _IPrivoTia);
                        _Page_Overview.Parent = (_INavPageHost.GetPage(KillerAddIn.PageNumbers.PAGENUMBER_OVERVIEW));
                        _Page_Overview.PreferredWidthChanged += new EventHandler(Page_PreferredWidthChanged);
                        _Page_Overview.Dock = System.Windows.Forms.DockStyle.Fill;
                    }

                    if (_Page_Applications == null)
                    {
                        _Page_Applications = new ObriVik.Page_Applications(_IPrivoTia);
                        _Page_Applications.Initialize(_IKillerAddInHost, _IPrivoTia);
                        _Page_Applications.Parent = (_INavPageHost.GetPage(KillerAddIn.PageNumbers.PAGENUMBER_APPS));
                        _Page_Applications.PreferredWidthChanged += new EventHandler(Page_PreferredWidthChanged);
                        _Page_Applications.Dock = System.Windows.Forms.DockStyle.Fill;
                    }

                    if (_Page_Wifi == null)
                    {
                        _Page_Wifi = new ObriVik.Page_Wifi(_IPrivoTia);
                        _Page_Wifi.Initialize(_IKillerAddInHost, _IPrivoTia);
                        _Page_Wifi.Parent = (_INavPageHost.GetPage(KillerAddIn.PageNumbers.PAGENUMBER_WIFI));
                        _Page_Wifi.PreferredWidthChanged += new EventHandler(Page_PreferredWidthChanged);
                        _Page_Wifi.Dock = System.Windows.Forms.DockStyle.Fill;
                    }

                    if (_Page_Settings == null)
                    {
                        _Page_Settings = new ObriVik.Page_Settings(_IPrivoTia);
                        _Page_Settings.Initialize(_IKillerAddInHost, _IPrivoTia);
                        _Page_Settings.Parent = (_INavPageHost.GetPage(KillerAddIn.PageNumbers.PAGENUMBER_SETTINGS));
                        _Page_Settings.PreferredWidthChanged += new EventHandler(Page_PreferredWidthChanged);
                        _Page_Settings.Dock = System.Windows.Forms.DockStyle.Fill;
                    }

                    // Try to load the router add-in into its fixed page (page 3)
                    IKillerAddIn pIKillerAddIn = null;
                    // Reused for both add-ins; each add-in call resets it before use so one result
                    // cannot leak into the next.
                    Boolean bInitializedSuccessfully = false;
                    if (_Page_AddIn1 == null)
                    {
                        pIKillerAddIn = null;
                        bInitializedSuccessfully = Initialize_Specific_Addin(
                            ZENVIRIO_ADDIN_ROUTER,
                            ZENVIRIO_ADDIN_ROUTER_CLASSFACTORY,
                            out pIKillerAddIn);
                        // The nav button for page 3 is shown or hidden according to the load
                        // result. It is hidden when the DLL is missing, the factory is missing or
                        // Initialize returns false.
                        SetupAddInUX(3, pIKillerAddIn, ref _Page_AddIn1, bInitializedSuccessfully);
                    }
                    // Try to load the xTend add-in into its fixed page (page 4)
                    if (_Page_AddIn2 == null)
                    {
                        pIKillerAddIn = null;
                        bInitializedSuccessfully = Initialize_Specific_Addin(
                            ZENVIRIO_ADDIN_XTEND,
                            ZENVIRIO_ADDIN_XTEND_CLASSFACTORY,
                            out pIKillerAddIn);
                        SetupAddInUX(4, pIKillerAddIn, ref _Page_AddIn2, bInitializedSuccessfully);
                    }

                    // Initialize the remaining add-ins (pages after the settings page) that haven't been
                    // handled by the explicit initialization above. Initialize them all and all of
                    // their pages too.
                    InitializeAddIns(_INavPageHost);

                    // Reached only if nothing above threw.
                    _bInitialized = true;
                }
            }
            catch (Exception)
            {
            }
        }

        #region "NavBarPage_PreferredWidthChanged" Event

        internal static event EventHandler NavBarPage_PreferredWidthChanged;

        /// <summary>
        /// Handles the ObriVik/Add-In forms PreferredWidthChanged event. Propagates up
        /// with a local event when the current visible page is changed.
        /// </summary>
        private static void Page_PreferredWidthChanged(object sender, EventArgs e)
        {
            INavPage pINavPageSender = sender as INavPage;
            if (pINavPageSender != null)
            {
                // Width changes from hidden pages are ignored; only the page whose parent panel is
                // currently visible can make the form resize.
                if (pINavPageSender.Parent == _INavPageHost.GetCurrentlyVisiblePage())
                {
                    if (NavBarPage_PreferredWidthChanged != null)
                    {
                        // Sender and args are passed as null, so handlers must re-query
                        // PreferredWidth for the current page instead of reading the event
                        // arguments.
                        NavBarPage_PreferredWidthChanged.Invoke(null, null);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Helper function to cut down on the duplication to initialize the extra add-ins specially.
        /// </summary>
        /// <param name="iPageNumber">The page number starting with the page numbers defined in KillerAddIn.PageNumbers</param>
        /// <param name="pIKillerAddIn">The pointer to the add-in main interface</param>
        /// <param name="pINavPage">The pointer to the pages for the NavBar pages where this add-in will reside</param>
        /// <param name="bInitializedSuccessfully">If the add-in loaded and initialized and only then will the pages be setup in the UI</param>
        private static void SetupAddInUX(int iPageNumber, IKillerAddIn pIKillerAddIn, ref INavPage pINavPage, Boolean bInitializedSuccessfully)
        {
            // When the add-in is not an INavPage, the ref slot is set to null. Lookups for that
            // page number then return null and are skipped.
            pINavPage = pIKillerAddIn as INavPage;

            // Button visibility follows only the initialize result. A windowed add-in that loads
            // but is not an INavPage still gets a visible button, but no panel content or title.
            _INavPageHost.ShowButton(iPageNumber, bInitializedSuccessfully);
            if ((pINavPage != null) && (pIKillerAddIn != null) && (pIKillerAddIn.AddInType == KillerAddIn.KillerAddInTypes.TYPE_NAVPAGE_WINDOWED))
            {
                _INavPageHost.SetButtonText(iPageNumber, pINavPage.Title);
                _INavPageHost.SetButtonImage(iPageNumber, pINavPage.Image);
                (pINavPage).Parent = (_INavPageHost.GetPage((KillerAddIn.PageNumbers)iPageNumber));
                pINavPage.PreferredWidthChanged += new EventHandler(Page_PreferredWidthChanged);
                (pINavPage).Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        /// <summary>
        /// Helper function to cut down on the duplication to initialize the extra add-ins that are hard-coded explicitly.
        /// </summary>
        /// <param name="strDLLAddIn">The filename of the add-in DLL</param>
        /// <param name="strFactoryClass">The class that hands back an IKillerAddIn_Factory interface</param> 
        /// <param name="pIKillerAddIn">The pointer to the add-in main interface</param>
        /// <returns>A test to see whether the add-in loaded and initialized or not</returns>
        private static bool Initialize_Specific_Addin(string strDLLAddIn, string strFactoryClass, out KillerAddIn.IKillerAddIn pIKillerAddIn)
        {
            Boolean bInitializedSuccessfully = false;

            // Defaults to the MainForm executable directory where the DLL's are placed
            pIKillerAddIn = null;
            // Resolved against the executable's folder, not the current working directory, so a
            // launch from another directory, for example a shortcut with a different start folder,
            // still finds the DLL.
            String strAddinDLL = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strDLLAddIn);
            // With no host set, nothing is loaded and the method returns false.
            if (_IKillerAddInHost != null)
            {
                try
                {
                    // LoadFile throws when the file is missing; the outer catch turns that into a
                    // false result.
                    System.Reflection.Assembly pAssembly = System.Reflection.Assembly.LoadFile(strAddinDLL);
                    if (pAssembly != null)
                    {
                        KillerAddIn.IKillerAddInFactory pIKillerAddInFactory = pAssembly.CreateInstance(strFactoryClass) as IKillerAddInFactory;
                        if (pIKillerAddInFactory != null)
                        {
                            // Create the IKillerAddIn based on the IKillerAddIn_Factory class this dll adds
                            // There is exactly one per factory in these specific DLL's
                            if (pIKillerAddInFactory.Count == 1)
                            {
                                try
                                {
                                    // Factory instance numbers start at 1, not 0.
                                    pIKillerAddIn = pIKillerAddInFactory.CreateInstance(1);
                                    if (pIKillerAddIn != null)
                                    {
                                        // Now intialize the IKillerAddIn. For NAV_BAR types, we'll need
                                        // to create extra panels on the main form so this add-in is loaded
                                        // with a panel to support its UI.
                                        bInitializedSuccessfully = pIKillerAddIn.Initialize(_IKillerAddInHost, GetIPrivoTia());
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // True only when Initialize itself returned true; every failure path, including any
            // exception, leaves this false.
            return bInitializedSuccessfully;
        }

        /// <summary>
        /// Goes through and loads addin's that are not specifically included in the overall UI
        /// and gives each windowed add-in its own extra page.
        /// </summary>
        /// <param name="InavPageHost">The port interface which allows ObriVik to communicate with DevExpress</param>
        private static void InitializeAddIns(INavPageHost InavPageHost)
        {
            // LoadAddInPages returns false on every later call once either list has entries, so
            // extra tab pages are created only on the first successful load.
            if (LoadAddInPages())
            {
                // For each add-in that is a page, create an extra page to support them. Make a note which page
                // each one is on so we can do passthrough functions to the add-in pages later.
                Int32 iAddInPageIndex = 0;
                // Null entries are skipped without using an index, so page numbers stay in step
                // with the list positions.
                foreach (INavPage pAddInPage in _listINavPageAddInsWindowed)
                {
                    if (pAddInPage != null)
                    {
                        // This consecutively creates as many instances of the tab pages as there are add-in pages. The instances are
                        // sequential in the index and finely assigned their respective parent panel.
                        InavPageHost.CreateExtraTabPages(1);
                        // Page number example: the first windowed add-in goes to
                        // PAGENUMBER_ADDIN_START + 0 and the second to PAGENUMBER_ADDIN_START + 1.
                        // This must match what GetNavPageFromPageNumber subtracts.
                        pAddInPage.Parent = (InavPageHost.GetPage(KillerAddIn.PageNumbers.PAGENUMBER_ADDIN_START + iAddInPageIndex));
                        pAddInPage.Dock = System.Windows.Forms.DockStyle.Fill;
                        iAddInPageIndex += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Loads IKillerAddIn add-ins dynamically so we don't need to hard-link to specific, named add-ins
        /// and possibly create some kind of overlap with the main form's named DLL's. This way we can all
        /// be independent of each-other.
        /// </summary>
        /// <returns>A test to see whether the add-in loaded and initialized or not</returns>
        private static bool LoadAddInPages()
        {
            Boolean bLoadedSuccessfully = false;
            // Loads only when both lists are empty, so a repeat call does not load the assembly or
            // create instances again.
            if ((_listINavPageAddInsWindowless.Count + _listINavPageAddInsWindowed.Count) == 0)
            {
                // Same executable-folder rule as the fixed add-ins.
                String strAddinDLL = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ZENVIRIO_ADDIN_DLL);
                try
                {
                    System.Reflection.Assembly pAssembly = System.Reflection.Assembly.LoadFile(strAddinDLL);
                    if (pAssembly != null)
                    {
                        // The factory is kept in a field so that Closing can notify it at
                        // shutdown.
                        _pIKillerAddInFactory = pAssembly.CreateInstance("ZenviRio_Addin.KillerAddInFactory") as IKillerAddInFactory;
                        if (_pIKillerAddInFactory != null)
                        {
                            // Create each IKillerAddIn based on the IKillerAddIn_Factory class this dll adds
                            Int32 iAddInCount = _pIKillerAddInFactory.Count;
                            // Loops from 1 through Count inclusive. A Count of 0 or less creates
                            // nothing.
                            for (Int32 iInstance = 1; iInstance <= iAddInCount; iInstance++)
                            {
                                // Each instance has its own catch, so one faulty add-in does not
                                // stop the ones after it.
                                try
                                {
                                    IKillerAddIn pIKillerAddIn = _pIKillerAddInFactory.CreateInstance(iInstance);
                                    if (pIKillerAddIn != null)
                                    {
                                        // Now intialize the IKillerAddIn. For NAV_BAR types, we'll need
                                        // to create extra panels on the main form so this add-in is loaded
                                        // with a panel to support its UI.
                                        bLoadedSuccessfully = pIKillerAddIn.Initialize(_IKillerAddInHost, _IPrivoTia);
                                        // An add-in whose Initialize returns false is dropped and
                                        // is not put in either list.
                                        if (bLoadedSuccessfully)
                                        {
                                            // Now add it to a different list based on its type. Windowed add-ins
                                            // get a spot on the nav bar. Windowless add-ins don't live on the main form.
                                            if (pIKillerAddIn.AddInType == KillerAddInTypes.TYPE_NAVPAGE_WINDOWED)
                                            {
                                                // A windowed add-in that is not an INavPage is
                                                // dropped entirely; it does not fall back to the
                                                // windowless list.
                                                INavPage pINavPageAddIn = pIKillerAddIn as INavPage;
                                                if (pINavPageAddIn != null)
                                                {
                                                    _listINavPageAddInsWindowed.Add(pINavPageAddIn);
                                                }
                                            }
                                            else
                                            {
                                                _listINavPageAddInsWindowless.Add(pIKillerAddIn);
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Let the app know that there are modules available if we have at least one in any kind of list
                if ((_listINavPageAddInsWindowless.Count + _listINavPageAddInsWindowed.Count) > 0)
                {
                    // The final result depends only on the lists being non-empty, overriding
                    // whatever the last Initialize returned. Example: add-in 1 succeeds and add-in
                    // 2 fails, and the result is still true.
                    bLoadedSuccessfully = true;
                }
            }
            return bLoadedSuccessfully;
        }

        /// <summary>
        /// Given a page number and a prevailingly formatted index (where the KillerAddIn page types
        /// are defined first and the the one off the end) treat it more like an array, we can hide
        /// some of the messy internal bits with this method so that the UI doesn't have to know
        /// the difference between the built-in form's pages and the add-in form pages
        /// </summary>
        /// <param name="iPageNumber">5 is the last literal page number, everything after that is an index into _listINavPageAddInsWindowed</param>
        private static INavPage GetNavPageFromPageNumber(int iPageNumber)
        {
            INavPage pPage = null;

            // Page numbers 3 and 4 are matched as literals for the router and xTend slots. The
            // enum values used in the other cases must not also be 3 or 4, or the switch will not
            // compile.
            switch (iPageNumber)
            {
                case (int)PageNumbers.PAGENUMBER_OVERVIEW:
                    pPage = _Page_Overview;
                    break;

                case (int)PageNumbers.PAGENUMBER_APPS:
                    pPage = _Page_Applications;
                    break;

                case (int)PageNumbers.PAGENUMBER_WIFI:
                    pPage = _Page_Wifi;
                    break;

                case 3:
                    pPage = _Page_AddIn1;
                    break;

                case 4:
                    pPage = _Page_AddIn2;
                    break;

                case (int)PageNumbers.PAGENUMBER_SETTINGS:
                    pPage = _Page_Settings;
                    break;

                // Pages after the built-in ones are an index into the windowed add-in list
                default:
                    // Subtracting PAGENUMBER_ADDIN_START turns the page number into a list index.
                    // A number below every known page gives a negative index, and
                    // GetNavPageFromAddInIndex checks only the upper bound.
                    pPage = GetNavPageFromAddInIndex(iPageNumber - (int)PageNumbers.PAGENUMBER_ADDIN_START);
                    break;
            }
            return pPage;
        }

        /// <summary>
        /// Alerts the parent form to the preferred width for the given page
        /// </summary>
        /// <param name="iPageNumber">The page index. First 5 values are literal values, anything over that is an index into _listINavPageAddInsWindowed</param>
        internal static int PreferredWidth(int iPageNumber)
        {
            // Returns 0 when no page exists for the number.
            int iPreferredWidth = 0;

            INavPage pPage = GetNavPageFromPageNumber(iPageNumber);
            if (pPage != null)
            {
                iPreferredWidth = pPage.PreferredWidth;
            }
            return iPreferredWidth;
        }

        /// <summary>
        /// Shows or hides the page with the given page number
        /// </summary>
        /// <param name="iPageNumber">The page index. First 5 values are literal values, anything over that is an index into _listINavPageAddInsWindowed</param>
        /// <param name="bVisible">Turn this page visible or not</param>
        internal static void ShowPage(int iPageNumber, Boolean bVisible)
        {
            INavPage pPage = GetNavPageFromPageNumber(iPageNumber);
            if (pPage != null)
            {
                pPage.ShowPage(bVisible);
            }
        }

        /// <summary>
        /// We're getting a help call, call our local function to process the help file locations for all pages
        /// </summary>
        internal static void ShowHelp(KillerAddIn.PageNumbers pageNumber)
        {
            INavPage pPage = GetNavPageFromPageNumber((int)pageNumber);
            if (pPage != null)
            {
                // Call it to get the help file path from the page then proceed
                // Each page might process its the help file name a little differently
                // such as selecting from one of two files instead of one. The page decides.
                string help = pPage.HelpPage;
                string htmlHelpPath = KillerHelp.GetHelpFilePath(_IPrivoTia, help);
                // The page may rewrite the resolved path, for example to pick between files,
                // before help is opened.
                htmlHelpPath = pPage.PreprocessHelpFilePath(htmlHelpPath);
                KillerHelp.ShowHelp(_IPrivoTia, htmlHelpPath);
            }
        }

        /// <summary>
        /// Send a call to close out any of the add-ins, clean up, or prepare for program shutdown.
        /// </summary>
        internal static void Closing()
        {
            // Only the general add-in factory is notified. The router and xTend factories are not
            // stored, so they receive no Closing call.
            if (_pIKillerAddInFactory != null)
            {
                _pIKillerAddInFactory.Closing();
            }
        }

        /// <summary>
        /// Shows a radial menu of the windowed add-in pages
        /// </summary>
        internal static void ShowAddInMenu(DevExpress.XtraBars.BarManager barManager, AddInItemClick addInItemClick)
        {
            // Ctrl-Shift-Click to materialize the radial (if we are initialized and there are some add-ins to show)
            if ((Control.ModifierKeys == (Keys.Control | Keys.Shift)) && (_listINavPageAddInsWindowed.Count > 0))
            {
                _AddInItemClick = addInItemClick;

                RadialMenu radialMenu = new RadialMenu();
                radialMenu.Glyph = Properties.Resources.ZenviRioSmall;
                radialMenu.Manager = barManager;
                radialMenu.AddItems(CreateBarItems(barManager));
                radialMenu.AutoExpand = true; // Auto-expand sub-menus
                radialMenu.ShowPopup(System.Windows.Forms.Cursor.Position);
            }
        }

        /// <summary>
        /// Creates a list of items to show in the radial menu
        /// </summary>
        /// <param name="barManager">The bar manager to attach the newly created list to</param>
        /// <returns>An array of all items to show in the menu</returns>
        private static BarItem[] CreateBarItems(BarManager barManager)
        {
            Int32 iItemID = 0;
            List<BarItem> lstBarItems = new List<BarItem>();

            foreach (INavPage pAddInPage in _listINavPageAddInsWindowed)
            {
                if (pAddInPage != null)
                {
                    BarButtonItem barButtonItem = new BarButtonItem(barManager, pAddInPage.Title, 0);
                    barButtonItem.Glyph = pAddInPage.Image;
                    barButtonItem.CloseRadialMenuOnItemClick = true;
                    barButtonItem.ItemClick += new ItemClickEventHandler(BarButtonItem_ItemClick);

                    // Give it an ID so it can be processed on callback
                    barButtonItem.Id = iItemID++;
                    lstBarItems.Add(barButtonItem);
                }
            }
            return lstBarItems.ToArray();
        }

        /// <summary>
        /// A menu item was selected, process it and pass its ID to the registered callback
        /// </summary>
        private static void BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItem barButtonItem = e.Item as BarButtonItem;
            if (barButtonItem != null)
            {
                Int32 iItemID = barButtonItem.Id;

                // Send the item ID, which is the index into the windowed add-in pages.
                // The caller adjusts it back to the nav bar page indexing scheme.
                if (_AddInItemClick != null)
                {
                    // The value passed is the windowed add-in list index, not a nav bar page
                    // number.
                    _AddInItemClick.Invoke(iItemID);
                }
            }
        }

        internal static INavPage GetNavPageFromAddInIndex(Int32 iIndex)
        {
            INavPage pINavPage = null;
            // A negative index passes this check and makes the list indexer throw.
            if (iIndex < _listINavPageAddInsWindowed.Count)
            {
                pINavPage = _listINavPageAddInsWindowed[iIndex];
            }
            return pINavPage;
        }
    }
}
