using System;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Shared;

namespace VELTADEX.UIHelpers.Helpers
{
    /// <summary>
    /// While a long task runs: the owner shows the wait cursor and the given controls are disabled.
    /// Disposing gives back the cursor and each control's former Enabled state.
    /// </summary>
    public sealed class LongTaskRunningStateHandler : IDisposable
    {
        private readonly Control _owner;
        private readonly Control[] _controls;
        private readonly bool[] _enabled;

        public LongTaskRunningStateHandler(Control owner) : this(owner, new Control[0])
        {
        }

        public LongTaskRunningStateHandler(Control owner, Control[] toDisable)
        {
            _owner = owner;
            _controls = toDisable ?? new Control[0];
            _enabled = _controls.Select(c => c.Enabled).ToArray();
            // Some callers run on a pool thread (Task.Run); the controls change on the UI thread.
            _owner.InvokeIfRequired(() =>
            {
                foreach (var control in _controls)
                    control.Enabled = false;
                _owner.UseWaitCursor = true;
            });
        }

        public void Dispose()
        {
            _owner.InvokeIfRequired(() =>
            {
                for (int i = 0; i < _controls.Length; i++)
                    _controls[i].Enabled = _enabled[i];
                _owner.UseWaitCursor = false;
            });
        }
    }
}
