/*
 * Declares an empty class with only a constructor that does nothing.
 */
using System.Resources;
using KillerUtils;
using KillerUtils.Parsing;
using KillerUtils.Window;

namespace ObriVik
{
    class ResourceUtils
    {
        public ResourceUtils()
        {
        }
    }
}
