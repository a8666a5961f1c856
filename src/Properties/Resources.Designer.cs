namespace edaxGUI.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("edaxGUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap board
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("board", resourceCulture); }
        }

        internal static System.Drawing.Bitmap kuro
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("kuro", resourceCulture); }
        }

        internal static System.Drawing.Bitmap siro
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("siro", resourceCulture); }
        }

        internal static System.Drawing.Bitmap nowKuro
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("nowKuro", resourceCulture); }
        }

        internal static System.Drawing.Bitmap nowSiro
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("nowSiro", resourceCulture); }
        }

        internal static System.Drawing.Bitmap waku
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("waku", resourceCulture); }
        }

        internal static System.Drawing.Bitmap undo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("undo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap analyze
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("analyze", resourceCulture); }
        }

        internal static System.Drawing.Bitmap redo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("redo", resourceCulture); }
        }

        internal static System.Drawing.Bitmap stop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("stop", resourceCulture); }
        }

        internal static System.Drawing.Bitmap undofirst
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("undofirst", resourceCulture); }
        }

        internal static System.Drawing.Bitmap redoend
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("redoend", resourceCulture); }
        }

        internal static System.Drawing.Bitmap hanten
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("hanten", resourceCulture); }
        }

        internal static System.Drawing.Bitmap camera
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("camera", resourceCulture); }
        }
    }
}
