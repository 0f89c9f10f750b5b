using System;
using DevExpress.Utils.Svg;

namespace ObriVik
{
    /// <summary>
    /// What PriorityRoutingDialog needs of a routing form, whichever routing type the service uses.
    /// </summary>
    public interface IPriorityRoutingTypeX
    {
        event EventHandler<DataEventArgs<bool>> AutomaticPriorityMappingChanged;
        event EventHandler<DataEventArgs<bool>> MaxAutomaticPriorityMappingChanged;
        event EventHandler ApplyPressed;

        bool Enabled { get; set; }
        bool SelectedItemsReadOnly { get; set; }
        bool AutomaticPriorityMapping { get; set; }
        bool MaxAutomaticPriorityMapping { get; set; }
        bool MultiInterfaceEnabled { get; set; }
        int EnabledCount { set; }
        int PriorityCount { get; }

        int GetIndexSelected(int iPriority);
        void SetIndexSelected(int iPriority, int iSelection);
        void SetItemText(int iItemIndex, string strDescription, string strText, string strMACAddress);
        void SetItemNameAndImage(int iPriority, string strName, SvgImage sVGImage);
    }
}
