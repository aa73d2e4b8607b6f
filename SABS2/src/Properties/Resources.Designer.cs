namespace SABS2.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("SABS2.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap arrow_Next_16xLG
        {
            get { return (Bitmap)ResourceManager.GetObject("arrow_Next_16xLG", resourceCulture); }
        }

        internal static Bitmap arrow_previous_16xLG
        {
            get { return (Bitmap)ResourceManager.GetObject("arrow_previous_16xLG", resourceCulture); }
        }

        internal static Bitmap magnifier_16xLG
        {
            get { return (Bitmap)ResourceManager.GetObject("magnifier_16xLG", resourceCulture); }
        }

        internal static Icon VELNELIA_Sabs2
        {
            get { return (Icon)ResourceManager.GetObject("VELNELIA_Sabs2", resourceCulture); }
        }

        internal static byte[] Schuelerbericht_Detail
        {
            get { return (byte[])ResourceManager.GetObject("Schuelerbericht_Detail", resourceCulture); }
        }

        internal static byte[] Schuelerbericht_Ergebnis
        {
            get { return (byte[])ResourceManager.GetObject("Schuelerbericht_Ergebnis", resourceCulture); }
        }
    }
}
