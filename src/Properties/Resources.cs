/*
 * Exposes the embedded loader bitmap through a ResourceManager that reads this assembly's
 * CircleViewer.Properties.Resources table.
 */
using System.Resources;

namespace CircleViewer.Properties
{
    internal class Resources
    {
        private static readonly ResourceManager _resourceManager = new ResourceManager("CircleViewer.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap C_Loader_V2_small => (Bitmap)_resourceManager.GetObject("C_Loader_V2_small");
    }
}
