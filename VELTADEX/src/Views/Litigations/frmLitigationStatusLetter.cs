/*
 * Lets the user pick recipients for one building, write a subject, body and message, and then
 * generate lawsuit status letters (circulars) through CircularGenerator. ChangeCommonhold sets the
 * building and loads its lawsuits. The recipient dialog calls it again, so the building, lawsuits
 * and recipients always come from the same selection. Enviar reads the building's stored cutoff
 * date, builds a notes text and an attachment list from the lawsuits, and generates letters for
 * every recipient. It then stores the load time as the next cutoff. The test button prints one
 * simple-post letter with all notes and no attachments. The generator's start, progress, message,
 * error and end events are handled only for circular documents, to drive the progress bar and ask
 * the user questions.
 */
using VELTADEX.Contracts;
using VELTADEX.Controllers.Litigations;
using VELTADEX.Controllers.ViewModels;
using VELTADEX.DTO;
using VELTADEX.Helpers;
using VELTADEX.Reports.Generators;
using VELTADEX.Shared;
using VELTADEX.UIHelpers.Helpers;
using VELTADEX.Views.Documentos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VELTADEX.Services;
using VELTADEX.Entities.Litigations;
using VELTADEX.Entities.Search;

namespace VELTADEX.Views.Litigations
{
    /// <summary>
    /// Form that sends litigation status circulars to a building's stakeholders and can print a
    /// single test letter.
    /// </summary>
    public class frmLitigationStatusLetter : VELTADEXReportForm
    {
        private readonly IFormOpener _formOpener;
        private readonly CircularGenerator _circularGenerator;
        private readonly LitigationService _litigationService;
        private readonly CondominioService _commonholdService;
        /// <summary>
        /// Only ChangeCommonhold sets this key. Enviar uses its ID to fetch the full building
        /// record with its Dates.
        /// </summary>
        private CondominioKey _commonhold;
        /// <summary>
        /// Stays null until the recipient dialog first returns OK, and is then replaced wholesale
        /// on each OK.
        /// </summary>
        private IEnumerable<UnitStakeholderView> _stakeholders;
        private IEnumerable<Litigation> _litigations;
        /// <summary>
        /// Stamped before the lawsuit query starts. Anything created while the query runs can then
        /// fall on both sides of the next cutoff. Such an item may be sent twice but is never
        /// skipped.
        /// </summary>
        private DateTime _litigationsLoadedAt;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnStakeholders;
        private System.Windows.Forms.Label lblRemetentesEmailLabel;
        private System.Windows.Forms.Label lblRemetentesCartaLabel;
        private System.Windows.Forms.Label lblRemetentesEmail;
        private System.Windows.Forms.Label lblRemetentesCarta;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox gbRemetentes;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.GroupBox gbTexto;
        private System.Windows.Forms.Label lblCorpo;
        private System.Windows.Forms.Label lblAssunto;
        private System.Windows.Forms.TextBox txtCorpo;
        private System.Windows.Forms.TextBox txtAssunto;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.OpenFileDialog ofdAnexos;
        private System.Windows.Forms.Label lblCondominio;
        private System.Windows.Forms.Label lblCondominioLabel;
        private System.Windows.Forms.Label lblMensagem;
        private System.Windows.Forms.TextBox txtMensagem;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox chkFullHistory;

        /// <summary>
        /// The constructor resolves the three services but sets no building. A caller still has to
        /// await ChangeCommonhold before either button can work.
        /// </summary>
        public frmLitigationStatusLetter(IFormOpener formOpener, IServicesProvider provider)
            : base(provider)
        {
            InitializeComponent();
            _formOpener = formOpener;
            _litigationService = provider.Resolve<LitigationService>();
            _commonholdService = provider.Resolve<CondominioService>();
            _circularGenerator = provider.Resolve<CircularGenerator>();
            Follow(_circularGenerator, true);
        }

        /// <summary>
        /// Opens the recipient dialog preset to the current building. On OK both the recipients and
        /// the building are taken from the dialog, so they cannot drift apart.
        /// </summary>
        private void btnStakeholders_Click(object sender, EventArgs e)
        {
            _formOpener.ShowDialog<frmCircularesRemetentes>(this,
                form => form.ChangeCommonhold(_commonhold),
                async (form, result) =>
                {
                    if(result == DialogResult.OK)
                    {
                        _stakeholders = form.Remetentes;
                        // The building chosen there brings its own lawsuits.
                        await ChangeCommonhold(form.Condominio).ConfigureAwait(true);
                        ValidateStakeholders();
                    }
                    else
                    {
                        // Cancelling keeps the previous selection and building but flags the group
                        // red.
                        gbRemetentes.ForeColor = System.Drawing.Color.Red;
                    }
                });
        }

        /// <summary>
        /// Because &amp;&amp; short-circuits, the text group keeps its previous colour whenever the
        /// recipient check fails.
        /// </summary>
        private bool ValidateInputs()
        {
            return ValidateStakeholders() && ValidateText();
        }

        /// <summary>
        /// Also refreshes both count labels on every call. Example: one email-only, one paper-only
        /// and one email-and-paper recipient show 2 and 2, and the check passes.
        /// </summary>
        private bool ValidateStakeholders()
        {
            // A null selection counts as zero recipients of either kind. Each stakeholder is
            // counted once per channel it uses.
            int remetentesEmail = _stakeholders?.Count(x => x.NotificationByEmail) ?? 0;
            int remetentesCarta = _stakeholders?.Count(x => x.NotificationByPaper) ?? 0;

            lblRemetentesEmail.Text = remetentesEmail.ToString();
            lblRemetentesCarta.Text = remetentesCarta.ToString();

            // At least one email or paper recipient is required. The group box turns red as the
            // visual cue.
            if(remetentesEmail == 0 && remetentesCarta == 0)
            {
                gbRemetentes.ForeColor = System.Drawing.Color.Red;
                return false;
            }
            else
            {
                gbRemetentes.ForeColor = System.Drawing.Color.Black;
                return true;
            }
        }

        /// <summary>
        /// Subject and body are required. The message box that heads the notes block is not checked
        /// and may be empty.
        /// </summary>
        private bool ValidateText()
        {
            if (string.IsNullOrWhiteSpace(txtAssunto.Text) || string.IsNullOrWhiteSpace(txtCorpo.Text))
            {
                gbTexto.ForeColor = System.Drawing.Color.Red;
                return false;
            }
            else
            {
                gbTexto.ForeColor = System.Drawing.Color.Black;
                return true;
            }
        }

        /// <summary>
        /// This must finish before either button is used, because _litigations stays null until
        /// then. ConfigureAwait(true) resumes on the UI thread, which the form fields rely on.
        /// </summary>
        public async Task ChangeCommonhold(CondominioKey condominioKey)
        {
            _commonhold = condominioKey;
            lblCondominio.Text = condominioKey.Nome;
            _litigationsLoadedAt = DateTime.Now;
            _litigations = await _litigationService.GetLitigationsAsync(new EntitySearchFilter { CommonholdId = condominioKey.ID }).ConfigureAwait(true);
        }

        /// <summary>
        /// Order matters here. First validate, then collect record numbers, then read the cutoff,
        /// build the notes and attachments, generate, and only then save the new cutoff.
        /// </summary>
        private async void btnOk_Click(object sender, EventArgs e)
        {
            if (ValidateInputs())
            {
                // ValidateInputs already fails when nothing is selected, so this only guards against a
                // null list slipping past it.
                if (_stakeholders == null)
                {
                    return;
                }

                // Every return inside this block also leaves the using, so the handler built for
                // the three buttons is disposed on each exit path.
                using (new LongTaskRunningStateHandler(this, new[] { btnOk, btnStakeholders, btnTest }))
                {
                    // Only paper recipients with registered or registered-and-confirmed delivery
                    // need record numbers. Any result other than OK from that dialog aborts the
                    // whole send before anything is generated.
                    var stakeholders = _stakeholders.Where(NeedsRecordNumber).ToList();
                    var groupRecords = false;
                    if (stakeholders.Any())
                    {
                        if (_formOpener.ShowDialog<frmCircularesRegistosCarta>(this,
                            form =>
                            {
                                form.Remetentes = stakeholders;
                            },
                            (form, result) =>
                            {
                                if (result == DialogResult.OK)
                                {
                                    groupRecords = form.GroupRecords;
                                }
                            }) != DialogResult.OK)
                        {
                            return;
                        }
                    }

                    // The building is fetched again here because _commonhold is only a key. The
                    // Dates dictionary that holds the cutoff lives on the full record.
                    var commonhold = await _commonholdService.GetCondominioAsync(_commonhold.ID).ConfigureAwait(true);
                    // The cutoff is DateTime.MinValue when the full history is requested or the
                    // building has no "LastReportLitigations" date, so every note and document
                    // passes the >= filters below. Items created exactly at the cutoff are
                    // included.
                    var lastReportLitigations = !chkFullHistory.Checked && commonhold.Dates.ContainsKey("LastReportLitigations") ? commonhold.Dates["LastReportLitigations"] : DateTime.MinValue;
                    // Documents of all lawsuits are flattened into one sequence. Their stored
                    // paths are turned into full paths only when passed to the generator below.
                    var litigationDocuments = _litigations.SelectMany(x => x.Documents).Where(x => x.CreatedAt >= lastReportLitigations);
                    // ToDictionary throws on duplicate litigation Ids. ReportLitigations looks up
                    // notes[x.Id] for every litigation, so each one needs an entry here, even an
                    // empty one.
                    var litigationNotes = _litigations.ToDictionary(key => key.Id, value => value.Notes.Where(x => x.CreatedAt >= lastReportLitigations));
                    var notesForMail = ReportLitigations(_litigations, litigationNotes, lastReportLitigations);
                    // Letters go to every selected recipient, not only the ones that were given
                    // record numbers. Attachments are the filtered documents.
                    await _circularGenerator.GeraCircularesAsync(_commonhold, _stakeholders, "Cidade Exemplo", DateTime.Now,
                        txtAssunto.Text, txtCorpo.Text, notesForMail, litigationDocuments.Select(x => VELTADEX.Documents.PathBuilder.GetFullPath(x.DocumentPath)), true).ConfigureAwait(true);

                    // The new cutoff is written only after GeraCircularesAsync returns. If
                    // generation throws, the stored date stays put and the next letter covers the
                    // same period again. It is the time the lawsuits were loaded, so items created
                    // after that, which this letter did not see, go into the next one.
                    commonhold.Dates["LastReportLitigations"] = _litigationsLoadedAt;
                    _commonholdService.UpdateCondominio(commonhold);
                }
            }
        }

        private static bool NeedsRecordNumber(UnitStakeholderView x)
        {
            // Selects paper recipients whose delivery is registered or registered-and-confirmed.
            return x.NotificationByPaper && (x.NotificationRegistered || x.NotificationRegisteredAndConfirmed);
        }

        /// <summary>
        /// The test path reads no stored cutoff, shows no record-number dialog and writes nothing
        /// back, so it can be repeated without changing the next real send.
        /// </summary>
        private async void btnTest_Click(object sender, EventArgs e)
        {
            if (ValidateInputs())
            {
                using (new LongTaskRunningStateHandler(this, new[] { btnOk, btnStakeholders, btnTest }))
                {
                    // The test letter goes by simple post to a copy of the first stakeholder, so a
                    // later Enviar still uses the channels chosen for that stakeholder.
                    var testStakeholder = _stakeholders?.FirstOrDefault()?.AsSimpleLetter();
                    if (testStakeholder == null)
                    {
                        return;
                    }

                    // The test letter always shows every note. Passing DateTime.MinValue leaves
                    // the "desde" date out of the header.
                    var litigationNotes = _litigations.ToDictionary<Litigation, string, IEnumerable<LitigationNote>>(key => key.Id, value => value.Notes.ToList());
                    var notesForMail = ReportLitigations(_litigations, litigationNotes, DateTime.MinValue);
                    // The attachment list is empty and the last flag is false, unlike the real
                    // send, which passes true.
                    await _circularGenerator.GeraCircularesAsync(_commonhold, new List<UnitStakeholderView>() { testStakeholder }, "Cidade Exemplo", DateTime.Now,
                        txtAssunto.Text, txtCorpo.Text, notesForMail, Array.Empty<string>(), false).ConfigureAwait(true);
                }
            }
        }

        /// <summary>
        /// Builds the notes block: the message, four blank lines, a header, then one section per
        /// litigation joined by a starred separator. The date appears in the header only when
        /// startDate is later than DateTime.MinValue.
        /// </summary>
        private string ReportLitigations(IEnumerable<Litigation> litigations, Dictionary<string, IEnumerable<LitigationNote>> notes, DateTime startDate)
        {
            // Example with two lawsuits: the message, four CRLFs, the header line and a blank
            // line, then section A, the starred separator, section B, a CRLF, and a closing dashed
            // line. The separator ends in Environment.NewLine while the other breaks are literal
            // CRLFs. The header date follows the current culture's short date format.
            return txtMensagem.Text + "\r\n\r\n\r\n\r\n" +
                   $"-------------------------------------------- NOTAS{(startDate > DateTime.MinValue ? $" desde {startDate.ToShortDateString()}" : string.Empty)} --------------------------------------------\r\n\r\n" +
                   string.Join($@"*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*-*{Environment.NewLine}", litigations.Select(x => ReportLitigation(x, notes[x.Id]))) +
                   "\r\n" +
                   "\r\n--------------------------------------------\r\n";
        }

        /// <summary>
        /// Each section is a heading with the litigator's name and the start date as day/month/year
        /// hour:minute, then a blank line, the notes text and a trailing CRLF.
        /// </summary>
        private string ReportLitigation(Litigation x, IEnumerable<LitigationNote> notes)
        {
            return $"Contencioso de '{x.Litigator.Name}' em '{x.StartDate:dd/MM/yyyy HH:mm}':\r\n" +
                   $"\r\n" +
                   ReportNotes(notes) + "\r\n";
        }

        /// <summary>
        /// Each note becomes an indented title line, an indented description line and a blank line,
        /// with a dashed separator between notes. Example: two notes give title A, description A,
        /// blank, separator, title B, description B, blank. Every note contains the "Titulo:"
        /// label, so only an empty collection reaches the placeholder.
        /// </summary>
        private static string ReportNotes(IEnumerable<LitigationNote> litigationNotes)
        {
            var notesString = string.Join($@"  - - - - - - - - - {Environment.NewLine}", litigationNotes.Select(x =>
                        $"    Titulo: {x.Title}\r\n" +
                        $"    {x.Description}\r\n" +
                        "\r\n"));
            // With no notes, string.Join returns an empty string, so a placeholder is shown
            // instead of a blank section.
            if (!string.IsNullOrWhiteSpace(notesString))
            {
                return notesString;
            }
            else
            {
                return $"     --- SEM NOTAS ---";
            }
        }

        /// <summary>
        /// The base handler runs first, and then this form hides the bar and reports completion.
        /// </summary>
        protected override void report_GeraReportEnded(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            base.report_GeraReportEnded(sender, e);
            // These handlers react only to circular documents, so other report types that raise
            // the same events are ignored.
            if (e.Documento == DocumentoKey.TipoDocumento.Circular.Description)
            {
                // Generator events can arrive off the UI thread, so controls are touched only
                // through InvokeIfRequired.
                progressBar1.InvokeIfRequired(() =>
                {
                    progressBar1.Visible = false;
                    // The message box is shown inside the invoke so that it opens on the UI
                    // thread, together with the bar update.
                    MessageBox.Show("Geradas circulares!", "Geradas circulares!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                });
            }
        }

        /// <summary>
        /// The base handler runs first. The bar value is then set only for circular documents.
        /// </summary>
        protected override void report_GeraReportPercent(object sender, ReportGeneratorBase.GeraReportPercentEventArgs e)
        {
            base.report_GeraReportPercent(sender, e);
            if (e.Documento == DocumentoKey.TipoDocumento.Circular.Description)
            {
                progressBar1.InvokeIfRequired(() =>
                {
                    // ProgressBar.Value throws outside Minimum..Maximum, which are 0..100 here.
                    // Out-of-range percentages are dropped rather than clamped.
                    if (e.Percentagem >= 0 && e.Percentagem <= 100)
                    {
                        progressBar1.Value = e.Percentagem;
                    }
                });
            }
        }

        /// <summary>
        /// This override and the error override do not call the base handler, unlike the start,
        /// progress and end overrides. The modal box blocks until the user answers. The answer is
        /// written back into the event args for the generator to read once the handler returns.
        /// </summary>
        protected override void report_GeraReportMessage(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            if (e.Documento == DocumentoKey.TipoDocumento.Circular.Description)
            {
                // Feedback is set only on Yes. Any other answer leaves it at the value the
                // generator supplied.
                if(MessageBox.Show(e.Mensagem, "Mensagem de sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    e.Feedback = true;
                }
            }
        }

        /// <summary>
        /// The error text gets a continue question appended. The null-conditional call means
        /// nothing is cancelled when no token source exists.
        /// </summary>
        protected override void report_GeraReportError(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            if (e.Documento == DocumentoKey.TipoDocumento.Circular.Description)
            {
                if (MessageBox.Show(e.Mensagem + Environment.NewLine + "Continuar o processamento?", "Mensagem de erro de sistema", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // Answering No cancels the remaining generation. Yes lets processing continue
                    // past the error.
                    _reportCancellationTokenSource?.Cancel(true);
                }
            }
        }

        /// <summary>
        /// Only shows the bar. Its value is not reset here, so it keeps its last position until the
        /// first progress event arrives.
        /// </summary>
        protected override void report_GeraReportStarted(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            base.report_GeraReportStarted(sender, e);
            if (e.Documento == DocumentoKey.TipoDocumento.Circular.Description)
            {
                progressBar1.InvokeIfRequired(() => progressBar1.Visible = true);
            }
        }

        /// <summary>
        /// The components container owns imageList1, so disposing the container releases it along
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A one-column table holds a fixed-height recipients group at the top,
        /// a text group that takes the remaining height, and a fixed bottom strip with the test
        /// button, full-history checkbox, progress bar and send button. It wires the click handlers
        /// for the three buttons and starts with the progress bar hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLitigationStatusLetter));
            this.btnStakeholders = new System.Windows.Forms.Button();
            this.lblRemetentesEmailLabel = new System.Windows.Forms.Label();
            this.lblRemetentesCartaLabel = new System.Windows.Forms.Label();
            this.lblRemetentesEmail = new System.Windows.Forms.Label();
            this.lblRemetentesCarta = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbRemetentes = new System.Windows.Forms.GroupBox();
            this.lblCondominio = new System.Windows.Forms.Label();
            this.lblCondominioLabel = new System.Windows.Forms.Label();
            this.gbTexto = new System.Windows.Forms.GroupBox();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.lblCorpo = new System.Windows.Forms.Label();
            this.lblAssunto = new System.Windows.Forms.Label();
            this.txtCorpo = new System.Windows.Forms.TextBox();
            this.txtAssunto = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ofdAnexos = new System.Windows.Forms.OpenFileDialog();
            this.chkFullHistory = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbRemetentes.SuspendLayout();
            this.gbTexto.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStakeholders
            // 
            this.btnStakeholders.Location = new System.Drawing.Point(9, 19);
            this.btnStakeholders.Name = "btnStakeholders";
            this.btnStakeholders.Size = new System.Drawing.Size(154, 23);
            this.btnStakeholders.TabIndex = 1;
            this.btnStakeholders.Text = "Seleccionar Remetentes";
            this.btnStakeholders.UseVisualStyleBackColor = true;
            this.btnStakeholders.Click += new System.EventHandler(this.btnStakeholders_Click);
            // 
            // lblRemetentesEmailLabel
            // 
            this.lblRemetentesEmailLabel.AutoSize = true;
            this.lblRemetentesEmailLabel.Location = new System.Drawing.Point(169, 16);
            this.lblRemetentesEmailLabel.Name = "lblRemetentesEmailLabel";
            this.lblRemetentesEmailLabel.Size = new System.Drawing.Size(99, 15);
            this.lblRemetentesEmailLabel.TabIndex = 2;
            this.lblRemetentesEmailLabel.Text = "Envio por Email: ";
            // 
            // lblRemetentesCartaLabel
            // 
            this.lblRemetentesCartaLabel.AutoSize = true;
            this.lblRemetentesCartaLabel.Location = new System.Drawing.Point(169, 29);
            this.lblRemetentesCartaLabel.Name = "lblRemetentesCartaLabel";
            this.lblRemetentesCartaLabel.Size = new System.Drawing.Size(96, 15);
            this.lblRemetentesCartaLabel.TabIndex = 3;
            this.lblRemetentesCartaLabel.Text = "Envio por Carta: ";
            // 
            // lblRemetentesEmail
            // 
            this.lblRemetentesEmail.AutoSize = true;
            this.lblRemetentesEmail.Location = new System.Drawing.Point(273, 16);
            this.lblRemetentesEmail.Name = "lblRemetentesEmail";
            this.lblRemetentesEmail.Size = new System.Drawing.Size(14, 15);
            this.lblRemetentesEmail.TabIndex = 4;
            this.lblRemetentesEmail.Text = "0";
            this.lblRemetentesEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRemetentesCarta
            // 
            this.lblRemetentesCarta.AutoSize = true;
            this.lblRemetentesCarta.Location = new System.Drawing.Point(273, 29);
            this.lblRemetentesCarta.Name = "lblRemetentesCarta";
            this.lblRemetentesCarta.Size = new System.Drawing.Size(14, 15);
            this.lblRemetentesCarta.TabIndex = 5;
            this.lblRemetentesCarta.Text = "0";
            this.lblRemetentesCarta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gbRemetentes, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbTexto, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 550);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // gbRemetentes
            // 
            this.gbRemetentes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRemetentes.Controls.Add(this.lblCondominio);
            this.gbRemetentes.Controls.Add(this.lblCondominioLabel);
            this.gbRemetentes.Controls.Add(this.btnStakeholders);
            this.gbRemetentes.Controls.Add(this.lblRemetentesCarta);
            this.gbRemetentes.Controls.Add(this.lblRemetentesEmailLabel);
            this.gbRemetentes.Controls.Add(this.lblRemetentesEmail);
            this.gbRemetentes.Controls.Add(this.lblRemetentesCartaLabel);
            this.gbRemetentes.Location = new System.Drawing.Point(3, 3);
            this.gbRemetentes.Name = "gbRemetentes";
            this.gbRemetentes.Size = new System.Drawing.Size(1002, 59);
            this.gbRemetentes.TabIndex = 0;
            this.gbRemetentes.TabStop = false;
            this.gbRemetentes.Text = "Remetentes";
            // 
            // lblCondominio
            // 
            this.lblCondominio.AutoSize = true;
            this.lblCondominio.Location = new System.Drawing.Point(389, 16);
            this.lblCondominio.Name = "lblCondominio";
            this.lblCondominio.Size = new System.Drawing.Size(0, 15);
            this.lblCondominio.TabIndex = 7;
            // 
            // lblCondominioLabel
            // 
            this.lblCondominioLabel.AutoSize = true;
            this.lblCondominioLabel.Location = new System.Drawing.Point(315, 16);
            this.lblCondominioLabel.Name = "lblCondominioLabel";
            this.lblCondominioLabel.Size = new System.Drawing.Size(80, 15);
            this.lblCondominioLabel.TabIndex = 6;
            this.lblCondominioLabel.Text = "Condominio: ";
            // 
            // gbTexto
            // 
            this.gbTexto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTexto.Controls.Add(this.lblMensagem);
            this.gbTexto.Controls.Add(this.txtMensagem);
            this.gbTexto.Controls.Add(this.lblCorpo);
            this.gbTexto.Controls.Add(this.lblAssunto);
            this.gbTexto.Controls.Add(this.txtCorpo);
            this.gbTexto.Controls.Add(this.txtAssunto);
            this.gbTexto.Location = new System.Drawing.Point(3, 68);
            this.gbTexto.Name = "gbTexto";
            this.gbTexto.Size = new System.Drawing.Size(1002, 443);
            this.gbTexto.TabIndex = 7;
            this.gbTexto.TabStop = false;
            this.gbTexto.Text = "Texto";
            // 
            // lblMensagem
            // 
            this.lblMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMensagem.AutoSize = true;
            this.lblMensagem.Location = new System.Drawing.Point(9, 348);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(70, 15);
            this.lblMensagem.TabIndex = 5;
            this.lblMensagem.Text = "Mensagem";
            // 
            // txtMensagem
            // 
            this.txtMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMensagem.Location = new System.Drawing.Point(9, 363);
            this.txtMensagem.Multiline = true;
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.Size = new System.Drawing.Size(987, 71);
            this.txtMensagem.TabIndex = 4;
            // 
            // lblCorpo
            // 
            this.lblCorpo.AutoSize = true;
            this.lblCorpo.Location = new System.Drawing.Point(6, 55);
            this.lblCorpo.Name = "lblCorpo";
            this.lblCorpo.Size = new System.Drawing.Size(40, 15);
            this.lblCorpo.TabIndex = 3;
            this.lblCorpo.Text = "Corpo";
            // 
            // lblAssunto
            // 
            this.lblAssunto.AutoSize = true;
            this.lblAssunto.Location = new System.Drawing.Point(6, 16);
            this.lblAssunto.Name = "lblAssunto";
            this.lblAssunto.Size = new System.Drawing.Size(53, 15);
            this.lblAssunto.TabIndex = 2;
            this.lblAssunto.Text = "Assunto:";
            // 
            // txtCorpo
            // 
            this.txtCorpo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCorpo.Location = new System.Drawing.Point(9, 71);
            this.txtCorpo.Multiline = true;
            this.txtCorpo.Name = "txtCorpo";
            this.txtCorpo.Size = new System.Drawing.Size(987, 274);
            this.txtCorpo.TabIndex = 1;
            // 
            // txtAssunto
            // 
            this.txtAssunto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssunto.Location = new System.Drawing.Point(9, 32);
            this.txtAssunto.Name = "txtAssunto";
            this.txtAssunto.Size = new System.Drawing.Size(987, 20);
            this.txtAssunto.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.chkFullHistory);
            this.panel6.Controls.Add(this.progressBar1);
            this.panel6.Controls.Add(this.btnTest);
            this.panel6.Controls.Add(this.btnOk);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 517);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1002, 30);
            this.panel6.TabIndex = 8;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(610, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(302, 23);
            this.progressBar1.TabIndex = 2;
            this.progressBar1.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTest.Location = new System.Drawing.Point(3, 4);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(120, 23);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "Testar documento";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(918, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Enviar";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "cancel");
            this.imageList1.Images.SetKeyName(1, "ok");
            // 
            // ofdAnexos
            // 
            this.ofdAnexos.DefaultExt = "*.pdf";
            this.ofdAnexos.Filter = "Documentos|*.pdf;*.doc;*.docx;;*.xls*.xlsx";
            this.ofdAnexos.Multiselect = true;
            // 
            // chkFullHistory
            // 
            this.chkFullHistory.AutoSize = true;
            this.chkFullHistory.Location = new System.Drawing.Point(318, 7);
            this.chkFullHistory.Name = "chkFullHistory";
            this.chkFullHistory.Size = new System.Drawing.Size(166, 19);
            this.chkFullHistory.TabIndex = 3;
            this.chkFullHistory.Text = "Enviar histórico completo";
            this.chkFullHistory.UseVisualStyleBackColor = true;
            // 
            // frmLitigationStatusLetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 550);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1026, 597);
            this.Name = "frmLitigationStatusLetter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Circulares";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbRemetentes.ResumeLayout(false);
            this.gbRemetentes.PerformLayout();
            this.gbTexto.ResumeLayout(false);
            this.gbTexto.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
