using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using ZaldeLio;

namespace KillerAddIn
{
    /// <summary>
    /// Nav slots of the main window: 3 and 4 are the router and xTend add-ins, 5 is the last fixed page, add-in pages
    /// follow. The names of the docking host's version alias the slot they mean.
    /// </summary>
    public enum PageNumbers
    {
        PAGENUMBER_OVERVIEW = 0,
        PAGENUMBER_APPS = 1,
        PAGENUMBER_WIFI = 2,
        PAGENUMBER_SETTINGS = 5,
        PAGENUMBER_ADDIN_START = 6,
        AddInFlyOut = PAGENUMBER_APPS,
        KillerPerformance = PAGENUMBER_SETTINGS,
        ControlCenter_WarningPage = 100
    }

    /// <summary>
    /// Every page-like type of either version is a windowed nav page.
    /// </summary>
    public enum KillerAddInTypes
    {
        None = 0,
        TYPE_NAVPAGE_WINDOWED = 1,
        TYPE_NAVPAGE_WINDOWLESS = 2,
        Standard = TYPE_NAVPAGE_WINDOWED,
        Content = TYPE_NAVPAGE_WINDOWED,
        IKillerGenericAddIn = TYPE_NAVPAGE_WINDOWED,
        dockedTab = TYPE_NAVPAGE_WINDOWED,
        ePage = TYPE_NAVPAGE_WINDOWED,
        PAGE = TYPE_NAVPAGE_WINDOWED,
        eDefaultAddIn = TYPE_NAVPAGE_WINDOWED,
        Oem = TYPE_NAVPAGE_WINDOWED
    }

    /// <summary>
    /// Each add-in names its shown and hidden state its own way; one value serves every name of each.
    /// </summary>
    public enum KillerAddInState
    {
        Shown = 1,
        Hidden = 2,
        Maximized = Shown, Expanded = Shown, eShow = Shown, eVisible = Shown, Active = Shown, STARTED = Shown, SHOWING = Shown,
        Minimized = Hidden, Collapsed = Hidden, eHide = Hidden, eHidden = Hidden, Inactive = Hidden, STOPPED = Hidden, HIDING = Hidden
    }

    public static class KillerAddInConstants
    {
        public const char NameSeparator = '|';
    }

    public interface IKillerAddInHost
    {
        Form MainWindow { get; }
        void ShowPage(PageNumbers pageNumber);
        void ShowButton(IKillerAddIn addIn, bool bShow);
        void SetVisible(IKillerAddIn addIn, bool bVisible, bool bActive);
        void ShowHelp();
        void EnsureApplicationVisible();
    }

    public interface IKillerAddIn
    {
        string Name { get; }
        KillerAddInTypes AddInType { get; }
        bool Initialize(IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia);
    }

    public interface IKillerAddInFactory
    {
        int Count { get; }
        IKillerAddIn CreateInstance(int iIndex);
        void Closing();
    }

    public interface INavPage
    {
        string Title { get; }
        System.Drawing.Image Image { get; }
        Control Parent { get; set; }
        DockStyle Dock { get; set; }
        int PreferredWidth { get; }
        string HelpPage { get; }
        event EventHandler PreferredWidthChanged;
        bool Initialize(IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia);
        void ShowPage(bool bShow);
        string PreprocessHelpFilePath(string strHelpFilePath);
    }

    public interface IKillerWindowedAddIn : IKillerAddIn
    {
        string ID { get; }
        string Title { get; }
        SvgImage Image { get; }
        Control Parent { get; set; }
        DockStyle Dock { get; set; }
        int PreferredWidth { get; }
        string HelpPage { get; }
        KillerAddInState AddInState { get; set; }
        IKillerAddInFactory Factory { get; }
        event EventHandler PreferredWidthChanged;
        void ShowPage(bool bShow);
        string PreprocessHelpFilePath(string strHelpFilePath);
    }

    public interface IKillerAddInDetail
    {
        string ID { get; }
        KillerAddInTypes AddInType { get; }
    }

    public class KillerAddInDetail : IKillerAddInDetail
    {
        public KillerAddInDetail(string strID, KillerAddInTypes addInType)
        {
            ID = strID;
            AddInType = addInType;
        }

        public string ID { get; }
        public KillerAddInTypes AddInType { get; }
    }

    public interface IAddInUXComponents
    {
        bool Initialize(IKillerAddInHost IkillerAddInHost, IKillerAddIn IkillerAddIn, IPrivoTia IprivoTia);
        bool SetVisible(bool bVisible, bool bActive);
        void CleanUp();
        void ShowPage(bool bShow);
    }

    public interface IAddInBusinessLogic
    {
        void Initialize(IPrivoTia IprivoTia);
        void Run(bool bRun);
        void CleanUp();
    }
}
