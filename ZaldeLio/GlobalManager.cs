/*
 * Wraps a static flag that starts true in an instance property, so all GlobalManager instances
 * share one value.
 */
using MibeNo;

namespace ZaldeLio
{
    internal class GlobalManager : IGlobalManager
    {
        internal static bool _RivetOnly { get; set; } = true;

        public bool RivetOnly
        {
            get
            {
                return _RivetOnly;
            }
            set
            {
                _RivetOnly = value;
            }
        }
    }
}
