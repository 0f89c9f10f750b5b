/*
 * Holds an integer ID together with separate upload and download bandwidth snapshots.
 */
namespace ObriVik
{
    class CategoryRateAndID
    {
        public int ID { set; get; }
        public ZaldeLio.BandwidthSnapshot BandwidthUp { set; get; }
        public ZaldeLio.BandwidthSnapshot BandwidthDown { set; get; }
    }
}
