namespace welvidex.Properties
{
    /// <summary>
    /// Accesso alle risorse del programma (immagini di stato delle griglie).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("welvidex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap close2
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close2"))); }
        }

        internal static System.Drawing.Bitmap ok
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ok"))); }
        }

        internal static System.Drawing.Bitmap spazio
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("spazio"))); }
        }

        internal static System.Drawing.Bitmap warning
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("warning"))); }
        }
    }
}
