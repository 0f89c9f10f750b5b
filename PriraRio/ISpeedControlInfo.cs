/*
 * Declares one speed gauge with an ID, a label, and separate minimum, maximum and current values
 * for upload and download. It adds a key color and a text scale factor, and its ButtonClicked
 * event carries an int payload.
 */
using System;
using System.Drawing;
using ValtavexTypes;
using System.Windows.Forms;

namespace PriraRio
{
    public interface ISpeedControlInfo
    {
        int ID { get; set; }

        string LabelName { get; set; }

        long MinimumValueUp { get; set; }
        long MaximumValueUp { get; set; }
        long CurrentValueUp { get; set; }

        long MinimumValueDown { get; set; }
        long MaximumValueDown { get; set; }
        long CurrentValueDown { get; set; }

        int ScaleFactorForTextDisplay { get; set; }
        Color ColorKey { get; set; }
        event System.EventHandler<DataEventArgs<int>> ButtonClicked;
        /// <summary>
        /// These three calls manage the gauge's button: clearing its subscribers, enabling it and
        /// setting its tab stop.
        /// </summary>
        void ResetButtonClickedSubscriptions();
        void EnableButton(bool bEnable);
        void EnableTabStop(bool bEnable);

        bool Visible { get; set; }
        /// <summary>
        /// Location and Size are read-only, so callers can measure the gauge's placement but cannot
        /// move or resize it through this interface.
        /// </summary>
        Point Location { get; }
        Size Size { get; }
    }
}
