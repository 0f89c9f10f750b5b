/*
 * Declares the contracts that the program's custom user controls expose, so callers can set text,
 * colors, images, data and scaling on a control and react to its events without depending on the
 * concrete class. The notification type enum packs each part of a notification into its own hex
 * digit, and the companion bitmask enum isolates those digits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PriraRio
{
    /// <summary>
    /// Each hex digit records one part: the lowest digit is the string (1), the next is the button
    /// count (1 or 2), and the third is the checkbox (1). Combined members are the sums of their
    /// parts, e.g. StringTwoButtonCheckbox 0x121 = String 0x1 + TwoButton 0x20 + Checkbox 0x100.
    /// </summary>
    public enum NotificationActionInfoType
    {
        String                  = 0x00000001,
        OneButton               = 0x00000010,   
        TwoButton               = 0x00000020, 
        StringOneButton         = 0x00000011, 
        StringTwoButton         = 0x00000021, 
        Checkbox                = 0x00000100, 
        StringOneButtonCheckbox = 0x00000111, 
        StringTwoButtonCheckbox = 0x00000121, 


    }

    /// <summary>
    /// AND a NotificationActionInfoType with one mask to read a single part: 0x121 &amp;
    /// BITMASKButton (0xF0) gives 0x20, i.e. TwoButton, while 0x011 &amp; BITMASKCheckbox (0xF00)
    /// gives 0, meaning no checkbox.
    /// </summary>
    public enum NotificationActionInfoType_Bitmasks
    {
        BITMASKString = 0x0000000F,
        BITMASKButton = 0x000000F0,
        BITMASKCheckbox = 0x00000F00,
    }

    /// <summary>
    /// Contract for a notification item that carries text, an optional checkbox, buttons, a color
    /// and an image indicator, and that exposes what the user dismissed, clicked or checked through
    /// read-only properties.
    /// </summary>
    public interface INotificationActionInfo
    {
        NotificationActionInfoType NotificationInfoType { get; }

        System.Windows.Forms.PictureBox DismissPictureBox { get; }

        void Freeze(int iFreezeMilliseconds);
        Color ColorIndicator { get; set; }
        DevExpress.Utils.Svg.SvgImage ImageIndicator { get; set; }
        string Text { get; set; }
        string CheckBoxText { get; set; }
        /// <summary>
        /// Button captions and action IDs are separate arrays; the interface does not tie their
        /// lengths to each other or to the button count encoded in NotificationInfoType.
        /// </summary>
        string[] ButtonTextArray { get; set; }
        int[] ActionIDArray { get; set; }

        // this fuction can show the data
        void Show();

        // button events
        bool DismissClicked { get; }
        bool[] ButtonClicked { get; }
        bool Checked { get; }

        // storage mechanism
        object Data { get; set; }

    }

    /// <summary>
    /// One plotted point: an X argument, a Y value and the name of its series, so a single sequence
    /// can hold points for several series.
    /// </summary>
    public interface INumericItem
    {
        double Argument { get; set; }
        double Value { get; set; }
        string SeriesName { get; set; }
    }

    /// <summary>
    /// Per-series appearance, carrying the same SeriesName field as INumericItem.
    /// </summary>
    public interface ISeriesCustomization
    {
        string SeriesName { get; set; }
        Image LegendImage { get; set; }
        Color color { get; set; }
    }

    public interface ICustomChart
    {
        string Legend_Title { get; set; }
        DevExpress.XtraCharts.LegendAlignmentVertical Legend_AlignmentVertical { get; set; }
        DevExpress.XtraCharts.LegendAlignmentHorizontal Legend_AlignmentHorizontal { get; set; }
        bool Legend_Visible { get; set; }

        /// <summary>
        /// DataSource and SeriesCustomizations are write-only, so nothing can be read back from a
        /// chart through this interface; RefreshData is a separate member.
        /// </summary>
        IEnumerable<INumericItem> DataSource { set; }

        IEnumerable<ISeriesCustomization> SeriesCustomizations { set; }

        void RefreshData();

        string YAxisSuffix { get; set; }
        string XAxisSuffix { get; set; }
        bool ReverseXAxis { get; set; }

        // used to ensure equal scaling across multiple controls 
        double MaxXValue { set; }
        double MaxYValue { set; }

        // yaxis gridlines
        Boolean YAxisGridlinesVisible { get; set; }
        // # of gridlines
        Int64 YAxisGridlinesCount { get; set; }

        // a string used for capture group, example "(\\d+)" for integers label
        string YAxisLabelTextPattern { get; set; }
    }

    /// <summary>
    /// Contract for one category row: image, name, units, upload and download figures with their
    /// colors, a data source, and priority up and down buttons. The buttons have separate Enabled
    /// and Visible flags, so a button can be shown but greyed out.
    /// </summary>
    public interface ICategoryItemControl
    {
        System.Drawing.Image CategoryImage { get; set; }
        DevExpress.Utils.Svg.SvgImage CategorySVGImage { get; set; }
        string CategoryName { get; set; }
        string Units { get; set; }
        int ScaleFactorForTextDisplay { get; set; } // use the value to convert the values in the numeric items we query with the label
        double Upload { get; set; }
        double Download { get; set; }
        Color Color_Upload { get; set; }
        Color Color_Download { get; set; }

        IEnumerable<INumericItem> DataSource { set; }

        void RefreshData();

        // for up and down priority buttons
        Boolean UpButtonEnabled { get; set; }
        Boolean DownButtonEnabled { get; set; }

        Boolean UpButtonVisible { get; set; }
        Boolean DownButtonVisible { get; set; }

        Int32 PriorityNumber { get; set; } // one based number, visible by default on the category item

        // used to ensure equal scaling across multiple controls , only handles upload value for now
        double MaxXValue { set; }
        double MaxYValue { set; }

        event EventHandler UpButtonClicked;
        event EventHandler 
            DownButtonClicked;
    }

    /// <summary>
    /// Adds an SVG image and a Clear method to the members inherited from IAppBandwidthSettings.
    /// </summary>
    public interface IImageAppBandwidth : IAppBandwidthSettings
    {
        DevExpress.Utils.Svg.SvgImage ImageLeft { get; set; }

        void Clear();
    }

    /// <summary>
    /// Speeds and state are held as strings, so any units or formatting are applied before the
    /// values are set.
    /// </summary>
    public interface INetworkDisplayInfo
    {
        string Name { get; set; }
        int ID { get; set; }
        string UploadSpeed { get; set; }
        string DownloadSpeed { get; set; }
        Boolean SpeedButtonEnabled { get; set; }
        string State { get; set; }
    }

    /// <summary>
    /// ButtonVisible is an array of visibility flags; every button click arrives through the single
    /// eventButtonClicked, whose event data carries an object payload.
    /// </summary>
    public interface IActionItemControl
    {
        bool CheckboxVisible { get; set; }

        bool[] ButtonVisible { get; set; }

        event EventHandler<MivaVio.DataEventArgs<object>> eventButtonClicked;
    }

    /// <summary>
    /// Shares the highlight border trio (visible, color, width) and the MouseClicked event with
    /// IPerformanceStatus.
    /// </summary>
    public interface IPerformanceOptimization
    {
        int NumberOptimizations { get; set; }

        bool HighlightBorderVisible { get; set; }

        Color HighlightBorderColor { get; set; }

        int HighlightBorderWidth { get; set; }

        // AppSpecific Stuff
        bool ShowMoreInfo { get; set; }  

        event EventHandler MouseClicked;
    }

    /// <summary>
    /// PerformanceStatus implements this interface: a click anywhere on it raises MouseClicked, and
    /// its border is drawn only when it is visible and its color is not Transparent.
    /// </summary>
    public interface IPerformanceStatus
    {
        int CheckMarkCount { get; set; }
        
        string StatusMessage { get; set; }

        bool HighlightBorderVisible { get; set; }

        Color HighlightBorderColor { get; set; }

        int HighlightBorderWidth { get; set; }


        event EventHandler MouseClicked;
    }

    /// <summary>
    /// Index-based wheel: each item has a normal color, a disabled color and a number. Colors are
    /// set one index at a time, while SetItemNumbers assigns all numbers in a single array call.
    /// </summary>
    public interface IColoredWheel
    {
        int ItemCount { get; } // returns the number of items

        Color GetItemColor(int iIndex);
        Color GetItemDisabledColor(int iIndex);

        void SetItemColor(int iIndex, Color colorItem, Color colorItemDisabled);

        int GetItemNumber(int iIndex);

        // set the values for the array
        void SetItemNumbers(int[] arrayiNumbers);

        string Text { get; set; }
        Color TextColor { get; set; }

        string Description { get; set; }
        Color DescriptionColor { get; set; }

    }

    /// <summary>
    /// Has the same per-item color and number members as IColoredWheel, plus a per-item title, but
    /// lacks the center Text and Description properties.
    /// </summary>
    public interface IColoredWheelWithItems 
    {
        int ItemCount { get; } // returns the number of items

        string GetItemTitle(int iIndex);
        void SetItemTitle(int iIndex, string strItem);

        Color GetItemColor(int iIndex);
        Color GetItemDisabledColor(int iIndex);

        void SetItemColor(int iIndex, Color colorItem, Color colorItemDisabled);

        int GetItemNumber(int iIndex);

        // set the values for the array
        void SetItemNumbers(int[] arrayiNumbers);
    }
}
