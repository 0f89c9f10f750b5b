/*
 * Declares a left and a right color, each readable and writable.
 */
using System.Drawing;

namespace PriraRio
{
    public interface IColoredAppBandwidth
    {
        Color colorLeft { get; set; }
        Color colorRight { get; set; }
    }
}
