/*
 * Declares one call that replaces a legend from arrays of names, tooltips and colors.
 */
using System;
using System.Drawing;

namespace PriraRio
{
    public interface ILegendColorKeyLabels
    {
        void UpdateLegend(String[] arryName, String[] arrayToolTip, Color[] arrayColor);        
    }
}
