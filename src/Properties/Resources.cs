/*
 * Loads the page images from the assembly's embedded resources. Each property getter builds a new
 * Bitmap on every access, so callers get a fresh image each time.
 */
using System.Drawing;

namespace FolderProtect.Properties
{
    /// <summary>
    /// The page images, embedded from Resources\*.png.
    /// </summary>
    internal class Resources
    {
        static Bitmap Load(string szName)
        {
            // The resource name is the fixed prefix, then the image name, then ".png", so
            // "pv_exit" maps to "FolderProtect.Resources.pv_exit.png". The name must match the
            // embedded file exactly or the load throws.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("FolderProtect.Resources." + szName + ".png"));
        }

        internal static Bitmap pv_intro_select { get { return Load("pv_intro_select"); } }
        internal static Bitmap pv_cloud_hide { get { return Load("pv_cloud_hide"); } }
        internal static Bitmap pv_change_password { get { return Load("pv_change_password"); } }
        internal static Bitmap pv_option { get { return Load("pv_option"); } }
        internal static Bitmap pv_purchase { get { return Load("pv_purchase"); } }
        internal static Bitmap pv_exit { get { return Load("pv_exit"); } }
    }
}
