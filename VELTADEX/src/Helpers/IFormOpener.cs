using System;
using System.Windows.Forms;

namespace VELTADEX.Helpers
{
    /// <summary>
    /// Opens forms built by the container, so callers never build a form with its services by hand.
    /// </summary>
    public interface IFormOpener
    {
        /// <summary>
        /// Shows the form modally; onClosed runs before the form is disposed.
        /// </summary>
        DialogResult ShowDialog<T>(IWin32Window owner, Action<T> init, Action<T, DialogResult> onClosed = null) where T : Form;

        /// <summary>
        /// Shows the form modeless; a form of the same type still open is brought to the front instead.
        /// </summary>
        void Show<T>(IWin32Window owner, Action<T> init) where T : Form;

        /// <summary>
        /// Shows a new modeless form even when another of the same type is open.
        /// </summary>
        void ShowUnrestricted<T>(IWin32Window owner, Action<T> init) where T : Form;
    }
}
