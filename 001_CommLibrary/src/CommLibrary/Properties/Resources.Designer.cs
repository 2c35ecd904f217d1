namespace CommLibrary.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("CommLibrary.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static System.Drawing.Bitmap Get(string name) { return (System.Drawing.Bitmap)ResourceManager.GetObject(name); }

        internal static System.Drawing.Bitmap Led_Gray { get { return Get("Led_Gray"); } }
        internal static System.Drawing.Bitmap Led_Green { get { return Get("Led_Green"); } }
        internal static System.Drawing.Bitmap Led_Yellow { get { return Get("Led_Yellow"); } }
        internal static System.Drawing.Bitmap Led_Red { get { return Get("Led_Red"); } }
        internal static System.Drawing.Bitmap Connected_50 { get { return Get("Connected_50"); } }
        internal static System.Drawing.Bitmap Disconnected_50 { get { return Get("Disconnected_50"); } }
    }
}
