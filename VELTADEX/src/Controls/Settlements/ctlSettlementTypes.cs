using System;
using System.ComponentModel;
using System.Windows.Forms;
using VELTADEX.Shared;

namespace VELTADEX.Controls.Settlements
{
    /// <summary>
    /// Editable list of settlement types: rows are added with Novo, edited and deleted in the grid,
    /// straight on the bound list; the Gravar button raises Save.
    /// </summary>
    public class ctlSettlementTypes : UserControl
    {
        private readonly DataGridView _grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            // Mono's grid drops what is typed into its new row, so Novo adds the row to the list.
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = true,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            RowHeadersWidth = 24
        };
        private readonly Button _save = new Button { Text = "Gravar", Dock = DockStyle.Bottom };
        private readonly Button _new = new Button { Text = "Novo", Dock = DockStyle.Bottom };

        public ctlSettlementTypes()
        {
            _save.Click += (s, e) => Save?.Invoke(this, EventArgs.Empty);
            _new.Click += (s, e) => _grid.AddNewRow("Description");
            Controls.Add(_grid);
            Controls.Add(_new);
            Controls.Add(_save);
        }

        public event EventHandler Save;

        public bool AllowSave
        {
            get { return _save.Visible; }
            set { _save.Visible = value; }
        }

        public void Update(IBindingList types)
        {
            _grid.DataSource = types;
            if (_grid.Columns["Id"] != null) _grid.Columns["Id"].Visible = false;
            if (_grid.Columns["Description"] != null) _grid.Columns["Description"].HeaderText = "Descrição";
        }
    }
}
