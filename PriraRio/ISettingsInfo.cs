/*
 * Declares a settings panel with two binding calls, one for its top area and one for its bottom
 * area, each taking a list of PropertyValueSetting. It also raises ButtonClicked.
 */
using System;
using System.Collections.Generic;

namespace PriraRio
{
    public interface ISettingsInfo
    {
        void BindListTopDetails(List<PropertyValueSetting> listPropertyValueSetting);
        void BindListBottomDetails(List<PropertyValueSetting> listPropertyValueSetting);

        event EventHandler ButtonClicked;
    }
}
