namespace DBSynchronizer.Properties
{
    /// <summary>
    /// The synchroniser's images, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("DBSynchronizer.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Completed1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Completed1"); }
        }

        internal static System.Drawing.Bitmap DBSynch
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DBSynch"); }
        }

        internal static System.Drawing.Bitmap Start1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Start1"); }
        }
    }
}
