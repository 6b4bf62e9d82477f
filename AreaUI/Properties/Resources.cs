using System.Resources;

namespace AreaUI.Properties
{
    /// <summary>
    /// The string resources of Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get { return _resourceManager ?? (_resourceManager = new ResourceManager("AreaUI.Properties.Resources", typeof(Resources).Assembly)); }
        }
    }
}
