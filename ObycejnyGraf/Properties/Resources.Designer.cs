using System.Drawing;
using System.Resources;

namespace ObycejnyGraf.Properties
{
    /// <summary>
    /// Obrázky komponenty (Resources.resx). Kresby chybí, soubory v Resources/ jsou prázdné zástupné obrázky.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ObycejnyGraf.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap nastaveni => (Bitmap)ResourceManager.GetObject("nastaveni");

        internal static Bitmap informace => (Bitmap)ResourceManager.GetObject("informace");

        internal static Bitmap editace_vrcholu => (Bitmap)ResourceManager.GetObject("editace_vrcholu");

        internal static Bitmap editace_hran => (Bitmap)ResourceManager.GetObject("editace_hran");
    }
}
