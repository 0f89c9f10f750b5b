/*
 * Maps integer priorities to lists of service names to stop, toggles a cancel button, and raises a
 * reset-to-defaults event with a Boolean.
 */
using KillerTypes;
using System;
using System.Collections.Generic;

namespace ObriVik
{
    internal interface IWin32ServicesControlByPrioiryStatus
    {
        Dictionary<int, List<string>> DictionaryPriorityToServiceToStopList
        {
            get;
            set;
        }

        void Initialize();

        void EnableCancelButton(bool bEnable);

        event EventHandler<DataEventArgs<Boolean>> ResetToDefaults;
    }
}
