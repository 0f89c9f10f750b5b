/*
 * Holds a series name, legend image and color as plain settable properties.
 */
using System.Drawing;
using PriraRio;

namespace ObriVik
{
    class SeriesCustomization : ISeriesCustomization
    {
        public string SeriesName { get; set; }
        public Image LegendImage { get; set; }
        public Color color {get; set; }
    }
}
