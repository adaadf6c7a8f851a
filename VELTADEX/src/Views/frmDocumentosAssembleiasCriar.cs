/*
 * Attaches a file chosen on disk to a meeting as a repository document of one context type,
 * optionally for one payer. When editarAta is set, the minutes number and the accounts-approval
 * flag are written into the meeting key and saved before anything is indexed; a failed save stops
 * the attach. The target folder comes from the condominium, the meeting and the payer, and the
 * file name from the type's template. After indexing, an optional notice goes to the services, and
 * a failure there is only logged. The controllers, notification service and document manager are
 * set through properties after construction.
 */
using System;
using System.Windows.Forms;
using Serilog;
using VELTADEX.Controllers;
using VELTADEX.Controllers.Services;
using VELTADEX.Documents;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;

namespace VELTADEX.Views
{
    /// <summary>
    /// Attaches a scanned meeting document (minutes, collective registers, minutes report, or a
    /// payer's delivery notice) as a new version in the document repository. With editarAta the
    /// minutes number is saved on the meeting first.
    /// </summary>
    public partial class frmDocumentosAssembleiasCriar : Form
    {
        /// <summary>
        /// Same values as the DocumentContextType of each document, so one casts to the other.
        /// </summary>
        public enum TipoDocumento
        {
            /// <summary>
            /// Each member's char value is its int code, which the constructor converts with
            /// DocumentContextType.FromInt32.
            /// </summary>
            Ata = 'A',
            RegistoColetivoConvocatoria = 'C',
            RegistoColetivoAusentes = 'R',
            RelatorioAta = 'F',
            AvisoRecepcao = 'V'
        }

        /// <summary>
        /// Form fields are fixed at construction; only the meeting key's minutes number and
        /// approval flag change, in btnGravar_Click.
        /// </summary>
        private static readonly ILogger log = Log.ForContext<frmDocumentosAssembleiasCriar>();
        private readonly CondominioKey _condominio;
        private readonly AssembleiaKey _assembleia;
        private readonly DocumentContextType _tipo;
        private readonly PagadorKey _pagador;
        private readonly bool _notificar;
        private readonly bool _editarAta;

        public AusenciaController AusenciaController { get; set; }
        public AssembleiaController AssembleiaController { get; set; }
        public INotificationService NotificationService { get; set; }
        public DocumentManagerAssembleia DocumentManager { get; set; }

        public frmDocumentosAssembleiasCriar(CondominioKey condominio, AssembleiaKey assembleia, TipoDocumento tipo, PagadorKey pagador, bool notificar, bool editarAta)
        {
            InitializeComponent();
            _condominio = condominio;
            _assembleia = assembleia;
            // The char value of the enum member is passed as its int code to find the matching
            // context type.
            _tipo = DocumentContextType.FromInt32((int)tipo);
            _pagador = pagador;
            _notificar = notificar;
            _editarAta = editarAta;
        }

        private void frmDocumentosAssembleiasCriar_Load(object sender, EventArgs e)
        {
            Text = "Anexar " + _tipo.Name;
            txtCondominio.Text = _condominio.ToString();
            txtAssembleia.Text = _assembleia.Data.ToShortDateString();
            txtPagador.Text = _pagador?.Nome;
            // A meeting with no minutes number shows 0.
            numAta.Value = _assembleia.Ata.GetValueOrDefault();
            // The number and the approval flag can be changed only when this form owns the minutes
            // number.
            numAta.Enabled = chkAprovacaoContas.Visible = _editarAta;
            chkAprovacaoContas.Checked = _assembleia.AprovacaoContas;
            // The checkbox shows only when a notice was asked for and a service was supplied;
            // btnGravar_Click tests Visible before sending.
            chkNotificar.Visible = _notificar && NotificationService != null;
            // The absentee count is shown only for the collective absence register, and only when
            // an AusenciaController was set.
            if (_tipo == DocumentContextType.CollectiveAbsenceRecord && AusenciaController != null)
            {
                var ausentes = AusenciaController.GetAusentes(new SearchFilter { CommonholdId = _condominio.ID, MeetingId = _assembleia.ID });
                lblAusentes.Text = ausentes.Count + " proprietários ausentes da assembleia";
            }
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                txtFicheiro.Text = openFileDialog1.FileName;
        }

        private void btnGravar_Click(object sender, EventArgs e)
        {
            // The number is asked for only where this form sets it (the minute itself).
            if (!PathBuilder.ValidatePathExists(txtFicheiro.Text) || (_editarAta && numAta.Value == 0))
            {
                MessageBox.Show("Deve indicar o número da ata e o ficheiro a anexar!", "Dados em falta", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The NumericUpDown maximum of 32767 keeps this cast to short within range.
            var ata = (short)numAta.Value;
            if (_editarAta)
            {
                // These values are written into the meeting key passed to the constructor, which
                // Update then saves.
                _assembleia.Ata = ata;
                _assembleia.AprovacaoContas = chkAprovacaoContas.Checked;
                // The repository refuses a number another minute of the condominium already has.
                if (!AssembleiaController.Update(_assembleia, _condominio))
                {
                    MessageBox.Show("Não foi possível gravar a ata nº " + ata + " na assembleia!", "Ata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // The folder is built from the condominium, then the meeting, then the payer when
            // there is one.
            var path = new PathBuilder();
            // The meeting's folder is named after its date when its key carries no name.
            path.Append(_condominio, new AssembleiaKey { ID = _assembleia.ID, Nome = _assembleia.Nome ?? _assembleia.Data.ToString("yyyy-MM-dd") });
            if (_pagador != null)
                path.AppendPagador(_pagador);
            // The file name gets the minutes number, the document date as yyyy-MM-dd, the chosen
            // file's extension and the payer ID, or null without a payer; with minutes 12 and date
            // 5 March 2024, "12" and "2024-03-05" fill the template.
            var fileName = _tipo.GenerateFileName(ata.ToString(), dtpData.Value.ToString("yyyy-MM-dd"), PathBuilder.GetExtension(txtFicheiro.Text), _pagador?.ID.ToString());
            var document = new Document
            {
                Context = _tipo,
                Owner = DocumentContextProperty.Meeting,
                OwnerID = _assembleia.ID.ToString(),
                HolderId = _pagador?.ID,
                ExternalID = ata > 0 ? ata.ToString() : null,
                DateCreation = dtpData.Value.Date,
                DateEntry = DateTime.Now
            };
            // Each attachment is kept as a new version of the same document.
            if (!DocumentManager.IndexDocument(path, txtFicheiro.Text, fileName, document, false, false))
            {
                MessageBox.Show("Ocorreu um erro ao indexar o ficheiro!");
                return;
            }

            // The notice names the type, the meeting date and the condominium; if sending fails it
            // is only logged, and the dialog still closes with OK.
            if (chkNotificar.Visible && chkNotificar.Checked)
            {
                var result = NotificationService.SendMessageToServico(_tipo.Name + " da assembleia de " + txtAssembleia.Text + " - " + _condominio,
                    "Foi anexado o documento " + document.Path + " (ata nº " + ata + ").");
                if (!result.Success)
                    log.Warning("Aviso do documento {Documento} não enviado: {Mensagem}", document.ID, result.Message);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
