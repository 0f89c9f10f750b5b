using System;

namespace PriraRio
{
    /// <summary>
    /// A count with its message and image, and a details link.
    /// </summary>
    public interface ICountMessageDetails
    {
        int Count { set; }
        string Message { set; }
        DevExpress.Utils.Svg.SvgImage SVGImage { set; }

        event EventHandler DetailsClicked;
    }
}
