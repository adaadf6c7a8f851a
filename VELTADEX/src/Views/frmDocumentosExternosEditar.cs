/*
 * Attaches an external file to a given document context, owner relation and condominium, and
 * indexes it through DocumentManager under a generated name. The constructor fills the combo boxes
 * and sets m_fixed, which locks each selection to the context, property and condominium it
 * receives; the selection handlers reload lists only when m_fixed is false. btnOpen_Click puts the
 * chosen path in lblFile. btnGuardar_Click builds a PathBuilder from the condominium and any
 * secondary key, names the file from Tipo's template and asks before replacing an existing file.
 * It then passes a Document to IndexDocument; on success in fixed mode it stores the resulting ID
 * in DocumentId and closes with DialogResult.OK, while timer1_Tick flashes lblResult.
 */
using VELTADEX.Documents;
using VELTADEX.DTO;
using VELTADEX.Interfaces;
using VELTADEX.Patterns;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VELTADEX.Views
{
    public partial class frmDocumentosExternosEditar : Form
    {
        private static readonly ILogger log = Log.ForContext(typeof(frmDocumentosExternosEditar));
        private readonly ICondominioService _condominioService;
        private readonly DocumentManager _documentManager;

        /// <summary>
        /// Counts timer1 ticks; even counts paint lblResult green and odd counts restore the
        /// default colour.
        /// </summary>
        private int m_flashes;

        /// <summary>
        /// Set to true in the constructor; while true, the combo boxes keep the values passed in
        /// and the selection handlers skip their reload branches.
        /// </summary>
        private readonly bool m_fixed;

        /// <summary>
        /// Context the file is filed under: its FilenameTemplate and GenerateFileName produce the
        /// stored name, and its ToString() becomes the ID of the single cbTipo entry.
        /// </summary>
        private DocumentContextType Tipo { get; set; }
        private DocumentContextProperty Propriedade { get; set; }
        private CondominioKey Condominio { get; set; }
        /// <summary>
        /// Concatenated after "__COND__" in three-place names; a null value adds nothing, giving
        /// just "__COND__".
        /// </summary>
        private string OwnerID { get; set; }
        /// <summary>
        /// Used as the Document ID on save and, after a successful fixed-mode save, overwritten
        /// with document.ID so the caller can read it once the dialog returns OK.
        /// </summary>
        public int DocumentId { get; internal set; }

        /// <summary>
        /// Defaults are documentId 0 and ownerId null. The properties are stored before the lists
        /// are bound because the fixed-mode block below reads Propriedade, Condominio and Tipo.
        /// </summary>
        public frmDocumentosExternosEditar(ICondominioService condominioService, DocumentManager documentManager, DocumentContextType context, DocumentContextProperty property, CondominioKey condominio, int documentId = 0, string ownerId = null)
        {
            InitializeComponent();
            _condominioService = condominioService;
            _documentManager = documentManager;

            // The business-area picker stays hidden; in this form the type comes straight from the
            // context argument.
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
            DocumentId = documentId;
            OwnerID = ownerId;

            m_fixed = true;

            // Each list gets a placeholder at index 0 with ID "-1", which is why the handlers and
            // the save check treat index 0 as no choice.
            var contextNegocio = _documentManager.GetContextNegocio().OrderBy(sel => sel.Nome).ToList();
            var newContextNegocio = new VELTADEXKey<string> { ID = "-1", Nome = "Seleccione um contexto" };
            contextNegocio.Insert(0, newContextNegocio);
            cbNegocio.DataSource = contextNegocio;
            cbNegocio.DisplayMember = "Nome";
            cbNegocio.ValueMember = "ID";

            // Relations named "Assembleia" are dropped. The placeholder instance from the business
            // list is reused here; being one object, its new Nome shows in both lists.
            var contextProprietario = _documentManager.GetContextProprietarios().Where(sel => sel.Nome != "Assembleia").ToList();
            newContextNegocio.Nome = "Seleccione uma relação";
            contextProprietario.Insert(0, newContextNegocio);
            cbProprietarios.DataSource = contextProprietario;
            cbProprietarios.DisplayMember = "Nome";
            cbProprietarios.ValueMember = "ID";

            if (m_fixed)
            {
                // Selects the relation whose ID string equals Propriedade.ToString();
                // btnGuardar_Click later reads the first character of this selected ID.
                cbProprietarios.SelectedValue = Propriedade.ToString();

                // A one-item list makes SelectedItem the passed condominium; the selection made
                // here runs cbCondominio_SelectedIndexChanged, which in fixed mode clears and
                // hides cbChaveSecundaria.
                cbCondominio.DataSource = new List<CondominioKey> { Condominio };
                cbCondominio.ValueMember = "ID";
                // An empty DisplayMember makes the combo show each CondominioKey through its
                // ToString().
                cbCondominio.DisplayMember = string.Empty;
                cbCondominio.SelectedIndex = 0;

                // btnGuardar_Click rebuilds the context from the first character of this ID, so
                // that character of Tipo.ToString() must identify the type.
                cbTipo.DataSource = new List<VELTADEXKey<string>> { new VELTADEXKey<string> { Nome = Tipo.Name, ID = Tipo.ToString() } };
                cbTipo.ValueMember = "ID";
                cbTipo.DisplayMember = "Nome";
                cbTipo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Reload branch: the first character of the selected business-area ID is cast to
        /// DocumentContextBusinessArea, its types are sorted by name, a placeholder is prepended
        /// and the listed exclusions are removed.
        /// </summary>
        private void cbNegocio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbNegocio.SelectedIndex > 0 && !m_fixed)
            {
                List<VELTADEXKey<string>> contextNegocioTipo = _documentManager.GetContextNegocioTipo((DocumentContextBusinessArea)cbNegocio.SelectedValue.ToString()[0])
                    .OrderBy(sel => sel.Nome)
                    .ToList();
                var newContextNegocio = new VELTADEXKey<string> { ID = "-1", Nome = "Seleccione um tipo" };
                contextNegocioTipo.Insert(0, newContextNegocio);
                List<string> exclusoes = new List<string>();
                exclusoes.Add("Registo Predial");
                exclusoes.Add("Ata");
                exclusoes.Add("Registo Colectivo Convocatória");
                exclusoes.Add("Registo Colectivo Ausentes");
                exclusoes.Add("Aviso de Receção");
                // Removal matches on display name, so the placeholder stays at index 0.
                contextNegocioTipo.RemoveAll(sel => exclusoes.Contains(sel.Nome));
                cbTipo.DataSource = contextNegocioTipo;
                cbTipo.DisplayMember = "Nome";
                cbTipo.ValueMember = "ID";
                if (contextNegocioTipo.Count > 0)
                {
                    lblTipo.Visible = true;
                    cbTipo.Visible = true;
                }
            }
            else if (!m_fixed)
            {
                // Clearing happens only outside fixed mode, so a fixed cbTipo keeps its single
                // entry.
                cbTipo.DataSource = null;
                lblTipo.Visible = false;
                cbTipo.Visible = false;
            }
        }

        /// <summary>
        /// The await resumes on the UI thread before binding; active condominiums are sorted by ID
        /// and headed by a placeholder whose ID is empty.
        /// </summary>
        private async void cbProprietarios_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbProprietarios.SelectedIndex > 0 && !m_fixed)
            {
                List<CondominioKey> listaCodominios = (await _condominioService.GetCondominios(CondominioKey.EstadoCondominio.Activo)).OrderBy(sel => sel.ID).ToList();
                var newCondominio = new CondominioKey
                {
                    ID = string.Empty,
                    Nome = "Seleccione um condomínio"
                };
                listaCodominios.Insert(0, newCondominio);
                cbCondominio.DataSource = listaCodominios;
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

        /// <summary>
        /// Chooses the secondary list by relation text: "Pagador" loads payers, "Fraccao" loads
        /// fractions, any other relation hides the combo. When index 0 is selected or m_fixed is
        /// set, the list is cleared, so in fixed mode the save adds no secondary key.
        /// </summary>
        private void cbCondominio_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cbCondominio.SelectedIndex > 0 && !m_fixed)
            {
                if (cbProprietarios.Text == "Pagador")
                {
                    List<PagadorKey> pagadores = _documentManager.GetPagadores((CondominioKey)cbCondominio.SelectedItem).OrderBy(sel => sel.Nome).ToList();
                    var newPagador = new PagadorKey { ID = -1, Nome = "Seleccione um tipo" };
                    pagadores.Insert(0, newPagador);
                    cbChaveSecundaria.DataSource = pagadores;
                    cbChaveSecundaria.DisplayMember = "Nome";
                    cbChaveSecundaria.ValueMember = "ID";

                    cbChaveSecundaria.Visible = true;
                    return;
                }

                if (cbProprietarios.Text == "Fraccao")
                {
                    List<FracaoKey> fracoes = _documentManager.GetFracoes((CondominioKey)cbCondominio.SelectedItem).OrderBy(sel => sel.Nome).ToList();
                    var newFracao = new FracaoKey { ID = "-1", Nome = "Seleccione um tipo" };
                    fracoes.Insert(0, newFracao);
                    cbChaveSecundaria.DataSource = fracoes;
                    cbChaveSecundaria.DisplayMember = "Nome";
                    cbChaveSecundaria.ValueMember = "ID";

                    cbChaveSecundaria.Visible = true;
                    return;
                }
                cbChaveSecundaria.Visible = false;
                return;
            }

            cbChaveSecundaria.DataSource = null;
            cbChaveSecundaria.Visible = false;
        }

        /// <summary>
        /// From m_flashes 0, ticks one to six alternate green and default, giving three green
        /// blinks, then the timer stops with the default colour. m_flashes is never set back, so
        /// after the first run a later start stops on its first tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (m_flashes % 2 == 0)
            {
                lblResult.BackColor = Color.LimeGreen;
            }
            else
            {
                lblResult.BackColor = SystemColors.Control;
            }
            m_flashes++;
            // Processes pending window messages so the new colour is painted during the tick.
            Application.DoEvents();

            if (m_flashes >= 6)
            {
                timer1.Enabled = false;
                lblResult.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Only a confirmed choice replaces lblFile; cancelling keeps the previous path.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                lblFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// In fixed mode only the file check applies; otherwise the placeholder condominium at
        /// index 0 also blocks saving.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if ((cbCondominio.SelectedIndex == 0 && !m_fixed) || !PathBuilder.ValidatePathExists(lblFile.Text))
            {
                MessageBox.Show("Não foram indicados dados válidos para indexar!");
                log.Information("Não foram indicados dados válidos para indexar!");
                return;
            }

            // Re-read from the combo; in fixed mode this is the single entry built from the
            // constructor argument.
            Condominio = cbCondominio.SelectedItem as CondominioKey;

            PathBuilder p = new PathBuilder();

            // Index 0 is the placeholder and -1 means an empty list, so only a real payer or
            // fraction adds a path part.
            if (cbChaveSecundaria.SelectedIndex > 0)
            {
                var a = cbChaveSecundaria.SelectedItem;
                if (a is PagadorKey)
                {
                    p.AppendCondominio(Condominio).AppendPagador(a as PagadorKey);
                }
                else if (a is FracaoKey)
                {
                    p.AppendCondominio(Condominio).AppendFracao(a as FracaoKey);
                }
            }

            // Appending the condominium again replaces its existing part, so the path keeps one.
            p.AppendCondominio(Condominio);
            string fileName;
            // A template with three places ({0}_{1}{2}: NIB, Certidão, Ata, ...) gets the
            // "__COND__" part first, followed by the slot's owner ID ("NIB1", "NIB2") when given;
            // every name carries today's date as yyyy-MM-dd, e.g. "2024-05-31".
            if (Tipo.FilenameTemplate.Contains("{2}"))
            {
                fileName = Tipo.GenerateFileName("__COND__" + OwnerID, DateTime.Now.ToString("yyyy-MM-dd"), PathBuilder.GetExtension(lblFile.Text));
            }
            else
            {
                // Without a {2} place the template receives only the date and the source file's
                // extension.
                fileName = Tipo.GenerateFileName(DateTime.Now.ToString("yyyy-MM-dd"), PathBuilder.GetExtension(lblFile.Text));
            }
            // When a file already exists at the built repository path, the user must confirm;
            // Cancel returns with nothing indexed.
            if (PathBuilder.ValidateRepositoryPathExists(p.BuildPath(Tipo, fileName)))
            {
                if (MessageBox.Show("Já existe um documento indexado com os parâmetros para este condomínio!" + Environment.NewLine + "Continuar?", "Substituir documento?", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }

            log.Information("A gerar documento {Filename}", fileName);

            // Context and Owner are rebuilt from the first character of the selected IDs, so an ID
            // starting with 'X' passes 88 to FromInt32; DateCreation and ExternalID stay null.
            Document document = new Document
            {
                ID = DocumentId,
                Context = DocumentContextType.FromInt32(((string)cbTipo.SelectedValue)[0]),
                DateCreation = null,
                DateEntry = DateTime.Now,
                ExternalID = null,
                OwnerID = OwnerID,
                Owner = DocumentContextProperty.FromInt32(((string)cbProprietarios.SelectedValue)[0])
            };

            // document.ID is read after this call, so any ID IndexDocument sets on the object is
            // what DocumentId receives.
            if (_documentManager.IndexDocument(p, lblFile.Text, fileName, document, false, true))
            {
                timer1.Enabled = true;

                lblFile.Text = "";
                if (m_fixed)
                {
                    DocumentId = document.ID;
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            else
            {
                // lblFile keeps its path on failure, so saving can be retried without reopening
                // the file.
                MessageBox.Show("Ocorreu um erro ao indexar o ficheiro!");
            }
        }
    }
}
