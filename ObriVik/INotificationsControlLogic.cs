/*
 * Control logic for notifications with separate data and UI refreshes; its date filter and parent
 * form can only be set.
 */
using System;
using System.Windows.Forms;

namespace ObriVik
{
    internal interface INotificationsControlLogic
    {
        void UpdateData();

        void UpdateUI();

        DateTime FilterBy
        {
            set;
        }

        Form FormParent
        {
            set;
        }
    }
}
