/*
 * Declares a named selector whose item texts are set and read by index, with a selected index and
 * an EnabledItems count.
 */
namespace PriraRio
{
    public interface IPriorityItemSelection
    {
        string Name { get; set; }

        int SelectedIndex { get; set; }

        int EnabledItems { get; set; }

        void SetItemText(int iItemIndex, string strText);

        string GetItemText(int iItemIndex);
    }
}
