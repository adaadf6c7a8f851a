/*
 * A dialog for indexing an external file as a document of a fixed business type, owner relation
 * and condominium given by the caller. The constructor fills and locks the combo boxes from those
 * values and sets m_fixed, which the selection handlers check before loading any dependent lists.
 * The user picks a file with btnOpen, whose path is held in lblFile. btnGuardar validates it,
 * builds a repository path and file name through PathBuilder, asks before replacing an existing
 * document, and hands everything to DocumentManager.IndexDocument, closing with DialogResult.OK on
 * success.
 */
using Serilog;
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using VELTADEX.UIHelpers;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;
using VELTADEX.Documents;

namespace VELTADEX.Views
{
    using VELTADEX.Interfaces;

    public partial class frmDocumentosExternosCriar : Form
    {
        private static readonly ILogger log = Log.ForContext<frmDocumentosExternosCriar>();

        private readonly ICondominioService _condominioService;

        /// <summary>
        /// Business document type; it drives the generated file name, the repository path and the
        /// single entry shown in cbTipo.
        /// </summary>
        private ContextoNegocioTipo Tipo { get; set; }

        /// <summary>
        /// Owner relation; its char value selects the matching cbProprietarios entry, and Fracao
        /// with an assembly type changes the file name format.
        /// </summary>
        private ContextoPropriedade Propriedade { get; set; }

        /// <summary>
        /// Replaced in btnGuardar_Click by the selected cbCondominio item, which in fixed mode is
        /// this same single key.
        /// </summary>
        private CondominioKey Condominio { get; set; }

        public frmDocumentosExternosCriar(ICondominioService condominioService, ContextoNegocioTipo context, ContextoPropriedade property, CondominioKey condominio)
        {
            InitializeComponent();

            _condominioService = condominioService;

            // The context row stays hidden and the type row is shown but locked, since the type
            // comes from the caller.
            lblNegocio.Visible = false;
            cbNegocio.Visible = false;

            lblTipo.Visible = true;
            cbTipo.Enabled = false;
            cbTipo.Visible = true;

            cbProprietarios.Enabled = false;

            cbCondominio.Enabled = false;
            cbCondominio.Visible = true;

            cbChaveSecundaria.Enabled = false;

            Tipo = context;
            Propriedade = property;
            Condominio = condominio;

            // Set before the combos are bound so that their SelectedIndexChanged handlers, which
            // can fire during binding, skip the non-fixed loading branches.
            m_fixed = true;

            var i = DocumentManager.GetContextNegocio().OrderBy(sel => sel.Nome).ToList();
            // Each list starts with a placeholder at index 0, which is why the handlers treat only
            // SelectedIndex > 0 as a real choice.
            var placeholder = new VELTADEXKey<string>() { ID = "-1", Nome = "Seleccione um contexto" };
            i.Insert(0, placeholder);
            cbNegocio.DataSource = i;
            cbNegocio.DisplayMember = "Nome";
            cbNegocio.ValueMember = "ID";

            // The "Assembleia" relation is removed from the owner choices.
            i = DocumentManager.GetContextProprietarios().Where(sel => sel.Nome != "Assembleia").ToList();
            placeholder.Nome = "Seleccione uma relação";
            i.Insert(0, placeholder);
            cbProprietarios.DataSource = i;
            cbProprietarios.DisplayMember = "Nome";
            cbProprietarios.ValueMember = "ID";

            if (m_fixed)
            {
                // Owner IDs are one-character strings, so the enum's char value converted to a
                // string matches the entry to select.
                cbProprietarios.SelectedValue = ((char)Propriedade).ToString();

                // A one-item list holding the caller's condominium; the empty DisplayMember makes
                // the combo show the item's ToString text.
                cbCondominio.DataSource = new List<CondominioKey>() { Condominio };
                cbCondominio.ValueMember = "ID";
                cbCondominio.DisplayMember = string.Empty;
                cbCondominio.SelectedIndex = 0;

                // A one-item list built from Tipo, so cbTipo.SelectedValue later yields
                // ((char)Tipo) as a string.
                cbTipo.DataSource = new List<VELTADEXKey<string>>() { new VELTADEXKey<string>() { Nome = Tipo.GetDescription(), ID = ((char)Tipo).ToString() } };
                cbTipo.ValueMember = "ID";
                cbTipo.DisplayMember = "Nome";
                cbTipo.SelectedIndex = 0;
            }
        }

        private void cbNegocio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, so only a real context loads its types.
            if (cbNegocio.SelectedIndex > 0 && !m_fixed)
            {
                var i = DocumentManager.GetContextNegocioTipo((ContextoNegocio)cbNegocio.SelectedValue.ToString()[0]).OrderBy(sel => sel.Nome).ToList();
                i.Insert(0, new VELTADEXKey<string>() { ID = "-1", Nome = "Seleccione um tipo" });

                var exclusoes = new List<string>();
                exclusoes.Add("Registo Predial");
                exclusoes.Add("Ata");
                exclusoes.Add("Registo Colectivo Convocatória");
                exclusoes.Add("Registo Colectivo Ausentes");
                exclusoes.Add("Aviso de Receção");

                // Types are excluded by display name, so these strings must match the Nome values
                // exactly.
                i.RemoveAll(sel => exclusoes.Contains(sel.Nome));

                cbTipo.DataSource = i;
                cbTipo.DisplayMember = "Nome";
                cbTipo.ValueMember = "ID";

                // The list holds at least the placeholder after RemoveAll, so this check is true
                // whenever the branch runs.
                if (i.Count > 0)
                {
                    lblTipo.Visible = true;
                    cbTipo.Visible = true;
                }
            }
            else if (!m_fixed)
            {
                cbTipo.DataSource = null;
                lblTipo.Visible = false;
                cbTipo.Visible = false;
            }
        }

        private async void cbProprietarios_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbProprietarios.SelectedIndex > 0 && !m_fixed)
            {
                // Condominiums of every state are loaded, ordered by ID, behind an empty-ID
                // placeholder.
                var i = (await _condominioService.GetCondominios(CondominioKey.EstadoCondominio.Todos)).OrderBy(sel => sel.ID).ToList();
                i.Insert(0, new CondominioKey() { ID = string.Empty, Nome = "Seleccione um condomínio" });

                cbCondominio.DataSource = i;
                cbCondominio.ValueMember = "ID";
                cbCondominio.DisplayMember = string.Empty;
                cbCondominio.Visible = true;
            }
            else if (!m_fixed)
            {
                cbCondominio.DataSource = null;
                cbCondominio.Visible = false;
            }
        }

        private void cbCondominio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCondominio.SelectedIndex > 0 && !m_fixed)
            {
                // The secondary list is chosen by the owner combo's displayed text, so these
                // strings must match the Nome values from GetContextProprietarios.
                if (cbProprietarios.Text == "Pagador")
                {
                    var i = DocumentManager.GetPagadores((CondominioKey)cbCondominio.SelectedItem).OrderBy(sel => sel.Nome).ToList();
                    i.Insert(0, new PagadorKey() { ID = -1, Nome = "Seleccione um tipo" });

                    cbChaveSecundaria.DataSource = i;
                    cbChaveSecundaria.DisplayMember = "Nome";
                    cbChaveSecundaria.ValueMember = "ID";
                    cbChaveSecundaria.Visible = true;
                }
                else if (cbProprietarios.Text == "Fraccao")
                {
                    var i = DocumentManager.GetFracoes((CondominioKey)cbCondominio.SelectedItem).OrderBy(sel => sel.Nome).ToList();
                    i.Insert(0, new FracaoKey() { ID = "-1", Nome = "Seleccione um tipo" });

                    cbChaveSecundaria.DataSource = i;
                    cbChaveSecundaria.DisplayMember = "Nome";
                    cbChaveSecundaria.ValueMember = "ID";
                    cbChaveSecundaria.Visible = true;
                }
                else
                {
                    cbChaveSecundaria.Visible = false;
                }
            }
            else
            {
                // Reached whenever the placeholder is selected or m_fixed is set, leaving the
                // secondary combo without data and at SelectedIndex -1.
                cbChaveSecundaria.DataSource = null;
                cbChaveSecundaria.Visible = false;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Even counts paint green and odd counts restore the default color: counts 0, 2 and 4
            // flash green, 1, 3 and 5 clear it.
            if (m_flashes % 2 == 0)
            {
                lblResult.BackColor = Color.LimeGreen;
            }
            else
            {
                lblResult.BackColor = Control.DefaultBackColor;
            }

            m_flashes++;
            Application.DoEvents();
            // After six ticks the timer stops and the label is left at the default color.
            if (m_flashes >= 6)
            {
                timer1.Enabled = false;
                lblResult.BackColor = Control.DefaultBackColor;
            }
        }

        private int m_flashes;

        private bool m_fixed;
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                lblFile.Text = openFileDialog1.FileName;
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Rejects the condominium placeholder outside fixed mode, and any file path that
            // PathBuilder does not report as existing, including the empty initial lblFile text.
            if ((cbCondominio.SelectedIndex == 0 && !m_fixed) || !PathBuilder.ValidatePathExists(lblFile.Text))
            {
                MessageBox.Show("Não foram indicados dados válidos para indexar!");
                log.Information("Não foram indicados dados válidos para indexar!");
                return;
            }

            Condominio = cbCondominio.SelectedItem as CondominioKey;

            var builder = new PathBuilder();

            // A payer or fraction key is appended, paired with the condominium, only when a
            // non-placeholder secondary entry is selected; the condominium itself is appended
            // afterwards in every case.
            if (cbChaveSecundaria.SelectedIndex > 0)
            {
                var i = cbChaveSecundaria.SelectedItem;
                if (i is PagadorKey)
                {
                    builder.Append(Condominio, (PagadorKey)cbChaveSecundaria.SelectedItem);
                }
                else if (i is FracaoKey)
                {
                    builder.Append(Condominio, (FracaoKey)cbChaveSecundaria.SelectedItem);
                }
            }

            // Stays DateTime.MinValue, so the document's DateCreation is set to null below.
            DateTime date = DateTime.MinValue;

            builder.Append(Condominio);

            string doc_name = null;
            string doc_eid = null;

            if (Propriedade == ContextoPropriedade.Fracao)
            {
                // For a fraction owner, assembly document types get an extra "__COND__" argument
                // in the generated name; all other cases use the type, today's date as yyyy-MM-dd
                // and the source file's extension.
                if (Tipo == ContextoNegocioTipo.AssembleiaAta ||
                    Tipo == ContextoNegocioTipo.AssembleiaColetivaConvocatoria ||
                    Tipo == ContextoNegocioTipo.AssembleiaColetivaAusentes ||
                    Tipo == ContextoNegocioTipo.AssembleiaReceptores)
                {
                    doc_name = PathBuilder.GenerateFileName(Tipo, "__COND__", DateTime.Now.ToString("yyyy-MM-dd"), PathBuilder.GetExtension(lblFile.Text));
                }
                else
                {
                    doc_name = PathBuilder.GenerateFileName(Tipo, DateTime.Now.ToString("yyyy-MM-dd"), PathBuilder.GetExtension(lblFile.Text));
                }
            }
            else
            {
                doc_name = PathBuilder.GenerateFileName(Tipo, DateTime.Now.ToString("yyyy-MM-dd"), PathBuilder.GetExtension(lblFile.Text));
            }

            // The confirmation is shown only when a document already exists at the built path;
            // Cancel aborts, OK continues and indexes over it.
            if (PathBuilder.ValidateRepositoryPathExists(builder.BuildPath(Tipo, doc_name)) && MessageBox.Show("Já existe um documento indexado com os parâmetros para este condomínio!" + Environment.NewLine + "Continuar?", "Substituir documento?", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            log.Information("A gerar documento " + doc_name);

            // Context and Owner are recovered by casting the first character of the selected ID
            // string back to the enum.
            var doc = new Document()
            {
                Context = (ContextoNegocioTipo)cbTipo.SelectedValue.ToString()[0],
                DateCreation = date != DateTime.MinValue ? date : (DateTime?)null,
                DateEntry = DateTime.Now,
                ExternalID = doc_eid,
                Owner = (ContextoPropriedade)cbProprietarios.SelectedValue.ToString()[0],
            };

            // On success the label flash starts and the file path is cleared; in fixed mode the
            // dialog then closes with OK.
            if (DocumentManager.IndexDocument(builder, lblFile.Text, doc_name, doc, false, true))
            {
                timer1.Enabled = true;
                lblFile.Text = "";

                if (m_fixed)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                MessageBox.Show("Ocorreu um erro ao indexar o ficheiro!");
            }
        }
    }
}
