using System.Drawing;
using System.Resources;

namespace ZenviRio_Statistics.Properties
{
    internal class Resources
    {
        private static readonly ResourceManager resourceMan = new ResourceManager("ZenviRio_Statistics.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap LearnMore => (Bitmap)resourceMan.GetObject("LearnMore");
        internal static DevExpress.Utils.Svg.SvgImage PanelPattern => (DevExpress.Utils.Svg.SvgImage)resourceMan.GetObject("PanelPattern");
    }
}
