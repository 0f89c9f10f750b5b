/*
 * Declares a legend entry: a short name, full tooltip text, a key color and visibility.
 */
using System.Drawing;

namespace PriraRio
{
    public interface IColorKeyLabel
    {
        string LabelName { get; set; }
        string FullTextForToolTip { get; set; }

        Color ColorKey { get; set; }
        bool Visible { get; set; }
    }
}
