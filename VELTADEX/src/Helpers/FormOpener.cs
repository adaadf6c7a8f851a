/*
 * Opens forms that the injected factory builds from their type, in three ways. A modal form is
 * disposed after use. A tracked modeless form is limited to one per form type. An untracked
 * modeless form has no limit. The _open map links each tracked type to its live form and drops the
 * entry when that form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VELTADEX.Helpers
{
    public class FormOpener : IFormOpener
    {
        private readonly Func<Type, Form> _factory;
        private readonly Dictionary<Type, Form> _open = new Dictionary<Type, Form>();

        public FormOpener(Func<Type, Form> factory)
        {
            _factory = factory;
        }

        public DialogResult ShowDialog<T>(IWin32Window owner, Action<T> init, Action<T, DialogResult> onClosed = null) where T : Form
        {
            using (var form = Create<T>())
            {
                init?.Invoke(form);
                var result = form.ShowDialog(owner);
                onClosed?.Invoke(form, result);
                return result;
            }
        }

        public void Show<T>(IWin32Window owner, Action<T> init) where T : Form
        {
            // A form that was disposed without its FormClosed running is treated as absent and
            // replaced.
            if (_open.TryGetValue(typeof(T), out var current) && !current.IsDisposed)
            {
                current.Activate();
                return;
            }
            var form = Create<T>();
            _open[typeof(T)] = form;
            // Removing the entry on close lets the next Show of this type build a fresh form.
            form.FormClosed += (s, e) => _open.Remove(typeof(T));
            init?.Invoke(form);
            form.Show(owner);
        }

        public void ShowUnrestricted<T>(IWin32Window owner, Action<T> init) where T : Form
        {
            var form = Create<T>();
            init?.Invoke(form);
            form.Show(owner);
        }

        private T Create<T>() where T : Form
        {
            // The cast comes before ??, so a null from the factory becomes a null T and reaches
            // the throw.
            return (T)_factory(typeof(T)) ?? throw new InvalidOperationException($"O formulário {typeof(T).Name} não está registado.");
        }
    }
}
