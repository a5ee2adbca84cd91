namespace DraroroNetworkDiscoveryTool.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("DraroroNetworkDiscoveryTool.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Close_RGB_gray_NT
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Close_RGB_gray_NT"))); }
        }

        internal static global::System.Drawing.Icon draroroDiscovery
        {
            get { return ((global::System.Drawing.Icon)(ResourceManager.GetObject("draroroDiscovery"))); }
        }
    }
}
