/*
 * Provides a type-to-filter combo box of active condominio records, with a "--- Seleccione ---"
 * placeholder row meaning no selection. LoadDataAsync fetches the records into _fullList once, and
 * every later rebinding goes through UpdateList, whether it comes from typing, from blank text or
 * from setting SelectedItem to null. The placeholder is recognised only by its Nome text, so the
 * getter, TextUpdate and UpdateList must all use the same string. Selected is raised when the user
 * commits a pick, or when SelectedItem is set to a found record or to null; Enter is forwarded as
 * this control's own KeyDown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.DTO;
using VELTADEX.Interfaces;
using VELTADEX.Shared;

namespace VELTADEX.Controls
{
    public partial class ctlCommonholdAutoComplete : UserControl
    {
        /// <summary>
        /// Holds every record from the last LoadDataAsync and is null until then, which makes
        /// TextUpdate return early. UpdateList binds copies of it, so placeholder rows are never
        /// added to it.
        /// </summary>
        List<CondominioKey> _fullList;

        public ctlCommonholdAutoComplete()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        /// <value>The selected item.</value>
        public CondominioKey SelectedItem
        {
            get
            {
                CondominioKey key = cbCommonhold.SelectedItem as CondominioKey;
                // The placeholder row is a real bound item, so it has to be mapped back to null
                // here.
                if (key == null || key.Nome == "--- Seleccione ---") return null;
                return key;
            }
            set
            {
                // Before LoadDataAsync has bound anything, the combo has no items and the set does
                // nothing, so an early null assignment is harmless.
                if (cbCommonhold.Items.Count > 0)
                {
                    if (value == null)
                    {
                        this.InvokeIfRequired(() =>
                        {
                            // Null resets to the unfiltered list with the placeholder selected,
                            // and still raises Selected so listeners see the cleared choice.
                            UpdateList(_fullList, true);
                            OnSelected();
                        });
                    }
                    else
                    {
                        // The instance from _fullList is selected rather than value itself,
                        // because the combo holds those objects, and IDs are compared
                        // case-insensitively. A value whose ID is not in the list leaves the
                        // selection unchanged and raises no event.
                        var match =
                            _fullList.FirstOrDefault(
                                x => String.Equals(x.ID, value.ID, StringComparison.InvariantCultureIgnoreCase));
                        if (match != null)
                        {
                            this.InvokeIfRequired(() =>
                            {
                                cbCommonhold.SelectedItem = match;
                                OnSelected();

                            });
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Occurs when [selected].
        /// </summary>
        public event EventHandler<EventArgs> Selected;

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <returns>Task.</returns>
        public async Task LoadDataAsync(ICondominioService commonholdService)
        {
            // ConfigureAwait(true) resumes on the captured context, so UpdateList touches the
            // combo from the thread that started the load.
            _fullList = await commonholdService.GetCondominios(CondominioKey.EstadoCondominio.Activo).ConfigureAwait(true);
            UpdateList(_fullList, true);
        }

        /// <summary>
        /// cbCommonhold_s the text update.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbCommonhold_TextUpdate(object sender, EventArgs e)
        {
            // Typing while the placeholder is shown can leave its text after the new characters,
            // e.g. "ab--- Seleccione ---" becomes "ab", so the filter sees only what was typed.
            if (cbCommonhold.Text.EndsWith("--- Seleccione ---"))
            {
                cbCommonhold.Text = cbCommonhold.Text.Replace("--- Seleccione ---", String.Empty);
            }

            if (_fullList == null) return;

            // Blank text shows every record with the placeholder on top. Otherwise the list
            // narrows to records whose ToString() contains the text, ignoring case, with no
            // placeholder.
            if (String.IsNullOrWhiteSpace(cbCommonhold.Text))
            {
                UpdateList(_fullList, true);
            }
            else
            {
                UpdateList(_fullList.Where(x => x.ToString().ContainsIgnoreCase(cbCommonhold.Text)).ToList());
            }
        }

        /// <summary>
        /// Updates the list.
        /// </summary>
        /// <param name="list">The list.</param>
        private void UpdateList(List<CondominioKey> list, bool useHeader = false)
        {
            // Rebinding the data source can replace the combo's text, so the typed text is saved
            // here and restored in the else branch.
            string currentText = cbCommonhold.Text;
            // This is a copy, so inserting placeholder rows does not change the caller's list,
            // which is often _fullList.
            var toBind = list.ToList();
            // An empty filter result still binds one placeholder row, so the combo is never bound
            // to an empty list.
            if (toBind.Count == 0)
            {
                toBind.Insert(0, new CondominioKey() { ID = null, Nome = "--- Seleccione ---" });
            }
            if (useHeader)
            {
                toBind.Insert(0, new CondominioKey { ID = null, Nome = "--- Seleccione ---" });
            }

            
            cbCommonhold.DataSource = new BindingSource(toBind, null);
            cbCommonhold.ValueMember = "ID";
            // An empty DisplayMember makes each item show its ToString(), which is the same text
            // TextUpdate filters on.
            cbCommonhold.DisplayMember = string.Empty;
            if (useHeader)
            {
                // With the placeholder selected and all of its text highlighted, the next
                // keystroke replaces it.
                cbCommonhold.SelectedIndex = 0;
                cbCommonhold.SelectionStart = 0;
                cbCommonhold.SelectionLength = cbCommonhold.Text.Length;
            }
            else
            {
                // Restoring the typed text with the caret at its end lets typing continue, and the
                // list opens to show matches whenever there is text.
                cbCommonhold.Text = currentText;
                cbCommonhold.SelectionStart = currentText.Length;
                cbCommonhold.SelectionLength = 0;
                if (!string.IsNullOrWhiteSpace(currentText))
                {
                    cbCommonhold.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// cbCommonhold_s the selection change committed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbCommonhold_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OnSelected();
        }

        /// <summary>
        /// Raises the Selected event.
        /// </summary>
        private void OnSelected()
        {
            Selected?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// cbCommonhold_s the key down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void cbCommonhold_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is passed on as this control's own KeyDown event, which is how an enclosing
            // control learns of it; the arrow keys open the list instead.
            if (e.KeyCode == Keys.Return)
            {
                OnKeyDown(e);
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                cbCommonhold.DroppedDown = true;
            }
        }
    }
}
