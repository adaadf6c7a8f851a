/*
 * Lets the user move supplier keys between an available list and an assigned list, then saves the
 * assigned list for one condominium. Each time the form becomes visible, both lists are rebuilt
 * from the controller. The buttons only move items between the boxes, and nothing reaches the
 * controller until Gravar sends the whole assigned list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VELTADEX.Controllers.Entidades;
using VELTADEX.DTO;
using VELTADEX.DTO.Keys.Entidades;

namespace VELTADEX.Views.Entidades
{
    /// <summary>
    /// Assigns suppliers to a condominium: the right list is what Gravar saves. Closes with OK only
    /// when the controller accepted the new list.
    /// </summary>
    public partial class frmFornecedoresAtribuir : Form
    {
        private readonly FornecedorController _controller;
        private readonly CondominioKey _condominio;

        public frmFornecedoresAtribuir(FornecedorController controller, CondominioKey condominio)
        {
            InitializeComponent();
            _controller = controller;
            _condominio = condominio;
            Text = "Fornecedores do condomínio " + condominio;
        }

        // The same instance can be shown again, so the lists are reloaded every time it appears.
        private void frmFornecedoresAtribuir_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            var atribuidos = _controller.GetFornecedoresKeys(_condominio).OrderBy(f => f.Nome).ToArray();
            lstAtribuidos.Items.Clear();
            lstAtribuidos.Items.AddRange(atribuidos);
            lstDisponiveis.Items.Clear();
            // Except uses the keys' default equality, so a supplier is left out of the available
            // list only when the two controller calls return keys that compare equal.
            lstDisponiveis.Items.AddRange(_controller.GetFornecedoresKeys().Except(atribuidos).OrderBy(f => f.Nome).ToArray());
        }

        private void btnAdicionar_Click(object sender, EventArgs e) => Mover(lstDisponiveis, lstAtribuidos);

        private void btnRemover_Click(object sender, EventArgs e) => Mover(lstAtribuidos, lstDisponiveis);

        private static void Mover(ListBox origem, ListBox destino)
        {
            // SelectedItems is copied to a list first because removing items from origem changes
            // the live selection while it is being walked. Moved items are appended at the end, so
            // destino is no longer sorted by name until the next reload.
            foreach (var item in origem.SelectedItems.Cast<object>().ToList())
            {
                origem.Items.Remove(item);
                destino.Items.Add(item);
            }
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            var result = _controller.UpdateFornecedoresCondominio(lstAtribuidos.Items.Cast<FornecedorKey>().ToList(), _condominio);
            if (!result.Success)
            {
                MessageBox.Show(result.Message, "Fornecedores", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
