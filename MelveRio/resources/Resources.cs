using System.Resources;

namespace MelveRio.resources
{
    internal class Resources
    {
        private static readonly ResourceManager resourceMan = new ResourceManager("MelveRio.resources.Resources", typeof(Resources).Assembly);

        internal static string Start => resourceMan.GetString("Start");

        internal static string Save => resourceMan.GetString("Save");
    }
}
