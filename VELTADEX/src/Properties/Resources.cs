/*
 * Gives typed access to the icons and bitmaps of this assembly's VELTADEX.Properties.Resources
 * resource set. Each property looks up its own name in a single lazily created ResourceManager and
 * casts the object it gets back.
 */
using System.Drawing;
using System.Resources;

namespace VELTADEX.Properties
{
    /// <summary>
    /// The program's images and icons (Resources.resx; they ship as blank placeholders).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        /// <summary>
        /// Created on first use and reused by every later lookup.
        /// </summary>
        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("VELTADEX.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// No caching is done here: each property calls GetObject on every access. A missing name
        /// yields null, and an object of another type makes the cast throw.
        /// </summary>
        private static Icon GetIcon(string name) => (Icon)ResourceManager.GetObject(name);
        private static Bitmap GetBitmap(string name) => (Bitmap)ResourceManager.GetObject(name);

        internal static Icon Expense => GetIcon(nameof(Expense));
        internal static Icon printer_ico => GetIcon(nameof(printer_ico));
        internal static Icon Expenses_Commonhold => GetIcon(nameof(Expenses_Commonhold));
        internal static Icon payment => GetIcon(nameof(payment));
        internal static Icon VELTADEX => GetIcon(nameof(VELTADEX));
        internal static Icon search => GetIcon(nameof(search));
        internal static Icon veltadex_ico => GetIcon(nameof(veltadex_ico));
        internal static Icon edit_user_icon => GetIcon(nameof(edit_user_icon));
        internal static Icon home_folder => GetIcon(nameof(home_folder));
        internal static Bitmap edit => GetBitmap(nameof(edit));
        internal static Bitmap select_all => GetBitmap(nameof(select_all));
        internal static Bitmap check_invert => GetBitmap(nameof(check_invert));
        internal static Bitmap uncheck => GetBitmap(nameof(uncheck));
        internal static Bitmap settings => GetBitmap(nameof(settings));
        internal static Bitmap ajax_loader => GetBitmap(nameof(ajax_loader));
    }
}
