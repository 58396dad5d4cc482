namespace taldario.PDFArchitect.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the context menu images (blank placeholders).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("taldario.PDFArchitect.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap copy
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("copy"))); }
        }

        internal static System.Drawing.Bitmap cut
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cut"))); }
        }

        internal static System.Drawing.Bitmap delete
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete"))); }
        }

        internal static System.Drawing.Bitmap paste_after
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("paste_after"))); }
        }

        internal static System.Drawing.Bitmap paste_before
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("paste_before"))); }
        }

        internal static System.Drawing.Bitmap rotate
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("rotate"))); }
        }
    }
}
