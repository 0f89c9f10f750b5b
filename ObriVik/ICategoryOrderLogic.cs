/*
 * Holds an editable list of categories and a user-defined flag, refreshes data and UI separately,
 * and raises up and down click events.
 */
using System;
using System.Collections.Generic;

namespace ObriVik
{
    internal interface ICategoryOrderLogic
    {
        bool ShowUserDefined
        {
            get;
            set;
        }

        void UpdateData();

        void UpdateUI();

        List<ZaldeLio.ICategoryInfo> ListCategories
        {
            get;
            set;
        }

        event EventHandler DownButtonClicked;

        event EventHandler UpButtonClicked;
    }
}
