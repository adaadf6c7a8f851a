/*
 * A form for sending notices in bulk to open condominios. Load fills the multi-select list and
 * sets default dates, and the send button starts a BackgroundWorker. DoWork reads every input on
 * the UI thread, builds an EntitySearchFilter and a channel flag, and passes them with the
 * selection and the two messages to ReportGenerator.GeraAvisos. The overridden report events show,
 * advance and hide the progress bar. RunWorkerCompleted restores the cursor and button and reports
 * any error. initialMessage is the only state the form keeps; Load sets it and DoWork reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using VELTADEX.DTO;
using VELTADEX.Reports.Generators;
using VELTADEX.Entities.Search;

using VELTADEX.Patterns.Filters;
using VELTADEX.Shared;

using Serilog;
using VELTADEX.Contracts;
using System.Threading;

namespace VELTADEX.Views
{
    public partial class frmAvisosemSerie : VELTADEXReportForm
    {
        #region Private Vars

        /// <summary>
        /// Holds the designer text of txtMensagem as captured in Load. It stays null until the
        /// awaited query in Load has finished.
        /// </summary>
        private string initialMessage;

        #endregion

        #region Constructors

        /// <summary>
        /// The provider and factories go straight to the base report form. InitializeComponent must
        /// run here so that the control texts exist before Load reads them.
        /// </summary>
        public frmAvisosemSerie(IServicesProvider provider,
            Func<CancellationTokenSource, ReportGenerator> reportGeneratorFactory,
            Func<CancellationTokenSource> tokenSourceFactory) : base(provider, reportGeneratorFactory, tokenSourceFactory)
        {

            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The await resumes on the UI thread through the WinForms synchronization context, so the
        /// list and pickers below are set from the correct thread.
        /// </summary>
        private async void frmAvisosemSerie_Load(object sender, EventArgs e)
        {
            var condominios = await ServiceCondominio.GetCondominios(CondominioKey.EstadoCondominio.Aberto);

            // Sorting by ID here has no visible effect, because the designer sets Sorted on the
            // list box, which orders by display text.
            condominios = condominios
                .OrderBy(sel => sel.ID)
                .ToList();

            // DataSource is bound first and the members are set afterwards, so the list repaints
            // with the final settings.
            lstCondominios.DataSource = condominios;
            lstCondominios.ValueMember = "ID";
            // An empty DisplayMember makes the list show each item's ToString().
            lstCondominios.DisplayMember = string.Empty;

            // Defaults the range to the 1st through the 8th of the current month.
            dtpInicio.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // For example, any day in March gives March 1 to March 8. Because DoWork stretches
            // MaxDate, the 8th is included up to 23:59:59.
            dtpFim.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 8);

            // Captures the designer default text so DoWork can tell whether staff edited the
            // message; this must run after InitializeComponent has set the text.
            initialMessage = txtMensagem.Text;
        }

        /// <summary>
        /// The base handler runs before the bar is hidden, which keeps the base form's own cancel
        /// handling in the same order as the other three overrides.
        /// </summary>
        protected override void report_GeraReportCancelled(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            base.report_GeraReportCancelled(sender, e);

            // Progress events may arrive off the UI thread, so every bar update is marshalled
            // through InvokeIfRequired.
            progressBarAvisos.InvokeIfRequired(delegate
            {
                progressBarAvisos.Visible = false;
            });
        }

        /// <summary>
        /// Hides the bar once generation finishes. It is shown again by the next Started event.
        /// </summary>
        protected override void report_GeraReportEnded(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            base.report_GeraReportEnded(sender, e);

            progressBarAvisos.InvokeIfRequired(delegate
            {
                progressBarAvisos.Visible = false;
            });
        }

        /// <summary>
        /// The bar keeps its last value between runs, because Started does not reset it to zero.
        /// </summary>
        protected override void report_GeraReportPercent(object sender, ReportGeneratorBase.GeraReportPercentEventArgs e)
        {
            base.report_GeraReportPercent(sender, e);

            progressBarAvisos.InvokeIfRequired(delegate
            {
                // Values outside 0 to 100 are dropped, since ProgressBar.Value throws
                // ArgumentOutOfRangeException beyond its default Minimum and Maximum.
                if (e.Percentagem >= 0 && e.Percentagem <= 100)
                    progressBarAvisos.Value = e.Percentagem;
            });
        }

        /// <summary>
        /// Refresh paints the bar at once instead of waiting for the next pending paint message.
        /// </summary>
        protected override void report_GeraReportStarted(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            base.report_GeraReportStarted(sender, e);

            progressBarAvisos.InvokeIfRequired(delegate
            {
                progressBarAvisos.Visible = true;
                progressBarAvisos.Refresh();
            });
        }

        /// <summary>
        /// Selects every row in the list. lCount is updated from SelectedIndexChanged and not from
        /// here.
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate suspend repainting so selecting many rows does not redraw
            // the list once per item.
            lstCondominios.BeginUpdate();
            for (int i = 0; i < lstCondominios.Items.Count; i++)
                lstCondominios.SetSelected(i, true);
            lstCondominios.EndUpdate();
        }

        /// <summary>
        /// Clears the selection row by row, using the same suspended-repaint pattern as
        /// btnAll_Click.
        /// </summary>
        private void btnNone_Click(object sender, EventArgs e)
        {
            lstCondominios.BeginUpdate();
            for (int i = 0; i < lstCondominios.Items.Count; i++)
                lstCondominios.SetSelected(i, false);
            lstCondominios.EndUpdate();
        }

        private void lstCondominios_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows how many condominios are currently selected. The label starts empty in the
            // designer until the first selection change.
            this.lCount.Text = lstCondominios.SelectedItems.Count.ToString();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // The send button stays disabled until RunWorkerCompleted, which prevents a second
            // RunWorkerAsync while the worker is busy; that call would throw
            // InvalidOperationException.
            this.UseWaitCursor = true;
            this.btnSend.Enabled = false;

            // DoWork runs on a thread-pool thread and RunWorkerCompleted runs back on the UI
            // thread, where the button is enabled again.
            backgroundWorker1.RunWorkerAsync();
        }

        private void frmAvisosemSerie_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form cancels report generation that is still in progress.
            _reportCancellationTokenSource?.Cancel();
        }

        #endregion

        /// <summary>
        /// Runs on a worker thread and reads checkboxes, pickers, text boxes and the list selection
        /// through Invoke on the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // These locals are filled on the UI thread and then read on the worker thread. Invoke
            // blocks until the delegate finishes, so they are complete before use.
            bool mail = false, pdf = false;
            DateTime inicio = DateTime.MinValue, fim = DateTime.MinValue;
            string mensagem = null, debitos = null;
            List<CondominioKey> selecionados = null;
            this.Invoke((MethodInvoker)delegate
            {
                mail = checkBoxMail.Checked;
                pdf = checkBoxPDF.Checked;
                inicio = dtpInicio.Value;
                fim = dtpFim.Value;
                mensagem = txtMensagem.Text;
                debitos = txtDebitos.Text;
                // OfType keeps only CondominioKey items, and ToList copies them so the worker does
                // not touch the live SelectedItems collection.
                selecionados = lstCondominios.SelectedItems.OfType<CondominioKey>().ToList();
            });

            // Starts from Nenhum and ORs in each ticked channel, so both boxes give Email and
            // Carta together, and neither box leaves the value at Nenhum.
            var tipoEnvio = Aviso.Notificacao.Nenhum;
            if (mail)
            {
                tipoEnvio |= Aviso.Notificacao.Email;
            }
            if (pdf)
            {
                tipoEnvio |= Aviso.Notificacao.Carta;
            }

            // MaxDate adds 23:59:59 so that the whole end day is included. For example, a picked
            // end of the 8th at 00:00 becomes the 8th at 23:59:59. This holds while the picker's
            // time part is midnight, as Load sets it.
            var pesquisa = new EntitySearchFilter
            {
                MinDate = inicio,
                MaxDate = fim.Add(new TimeSpan(23,59,59))
            };
            // The filter options are stored by key name through AddOrUpdate, so setting the same
            // key twice keeps only the last value.
            pesquisa.AddOrUpdate("MostrarApenasDebitos", true);
            pesquisa.AddOrUpdate("TipoDataPesquisa", SearchParameters.DatasAviso.PeriodoFicheiro);
            pesquisa.AddOrUpdate("TipoEnvioAviso", tipoEnvio);

            // A message counts as custom only when it was edited away from the text captured on
            // load and is not empty; a custom message suppresses the debt message by passing an
            // empty string instead of txtDebitos.
            bool custom = mensagem != initialMessage && !string.IsNullOrEmpty(mensagem);

            // Only the items currently selected as CondominioKey are sent; an empty selection
            // yields an empty list.
            ReportGenerator.GeraAvisos(selecionados, pesquisa, mensagem, custom ? string.Empty : debitos);
        }

        /// <summary>
        /// This runs on the UI thread whether DoWork succeeded or threw, so the UI is always
        /// restored.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.UseWaitCursor = false;
            this.btnSend.Enabled = true;

            // An exception thrown in DoWork does not crash the process. It arrives here in
            // e.Error, where it is logged through Serilog and shown to the user.
            if (e.Error != null)
            {
                Log.Error(e.Error, "GeraAvisos failed");
                MessageBox.Show(this, e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox lstCondominios;
        private System.Windows.Forms.Label lDataInicio;
        private System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.DateTimePicker dtpFim;
        private System.Windows.Forms.Label lDataFim;
        private System.Windows.Forms.TextBox txtMensagem;
        private System.Windows.Forms.Label lMensagem;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnNone;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Label lCount;
        private System.Windows.Forms.ProgressBar progressBarAvisos;
        private Label labelEnvio;
        private CheckBox checkBoxMail;
        private CheckBox checkBoxPDF;
        private Label lblDebitos;
        private TextBox txtDebitos;
        /// <summary>
        /// The designer wires DoWork and RunWorkerCompleted but leaves WorkerReportsProgress unset,
        /// so progress reaches the form through the report events and not through the worker.
        /// </summary>
        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only the designer-created components that need disposal. Controls
            // are disposed by base.Dispose through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAvisosemSerie));
            this.lstCondominios = new System.Windows.Forms.ListBox();
            this.lDataInicio = new System.Windows.Forms.Label();
            this.dtpInicio = new System.Windows.Forms.DateTimePicker();
            this.dtpFim = new System.Windows.Forms.DateTimePicker();
            this.lDataFim = new System.Windows.Forms.Label();
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.lMensagem = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnNone = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.lCount = new System.Windows.Forms.Label();
            this.progressBarAvisos = new System.Windows.Forms.ProgressBar();
            this.labelEnvio = new System.Windows.Forms.Label();
            this.checkBoxMail = new System.Windows.Forms.CheckBox();
            this.checkBoxPDF = new System.Windows.Forms.CheckBox();
            this.lblDebitos = new System.Windows.Forms.Label();
            this.txtDebitos = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lstCondominios
            // 
            this.lstCondominios.FormattingEnabled = true;
            this.lstCondominios.Location = new System.Drawing.Point(12, 12);
            this.lstCondominios.Name = "lstCondominios";
            this.lstCondominios.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstCondominios.Size = new System.Drawing.Size(325, 303);
            this.lstCondominios.Sorted = true;
            this.lstCondominios.TabIndex = 0;
            this.lstCondominios.SelectedIndexChanged += new System.EventHandler(this.lstCondominios_SelectedIndexChanged);
            // 
            // lDataInicio
            // 
            this.lDataInicio.AutoSize = true;
            this.lDataInicio.Location = new System.Drawing.Point(377, 15);
            this.lDataInicio.Name = "lDataInicio";
            this.lDataInicio.Size = new System.Drawing.Size(41, 13);
            this.lDataInicio.TabIndex = 1;
            this.lDataInicio.Text = "Desde:";
            this.lDataInicio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpInicio
            // 
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Location = new System.Drawing.Point(424, 12);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(93, 20);
            this.dtpInicio.TabIndex = 2;
            // 
            // dtpFim
            // 
            this.dtpFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFim.Location = new System.Drawing.Point(554, 12);
            this.dtpFim.Name = "dtpFim";
            this.dtpFim.Size = new System.Drawing.Size(93, 20);
            this.dtpFim.TabIndex = 4;
            // 
            // lDataFim
            // 
            this.lDataFim.AutoSize = true;
            this.lDataFim.Location = new System.Drawing.Point(522, 15);
            this.lDataFim.Name = "lDataFim";
            this.lDataFim.Size = new System.Drawing.Size(26, 13);
            this.lDataFim.TabIndex = 3;
            this.lDataFim.Text = "Até:";
            this.lDataFim.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMensagem
            // 
            this.txtMensagem.Location = new System.Drawing.Point(424, 38);
            this.txtMensagem.MaxLength = 200;
            this.txtMensagem.Multiline = true;
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.Size = new System.Drawing.Size(225, 104);
            this.txtMensagem.TabIndex = 5;
            this.txtMensagem.Text = "Se desejar receber este aviso por email, por favor contacte a Administração";
            // 
            // lMensagem
            // 
            this.lMensagem.AutoSize = true;
            this.lMensagem.Location = new System.Drawing.Point(356, 41);
            this.lMensagem.Name = "lMensagem";
            this.lMensagem.Size = new System.Drawing.Size(62, 13);
            this.lMensagem.TabIndex = 6;
            this.lMensagem.Text = "Mensagem:";
            this.lMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(573, 292);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "Enviar";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnNone
            // 
            this.btnNone.Location = new System.Drawing.Point(343, 292);
            this.btnNone.Name = "btnNone";
            this.btnNone.Size = new System.Drawing.Size(75, 23);
            this.btnNone.TabIndex = 8;
            this.btnNone.Text = "NENHUM";
            this.btnNone.UseVisualStyleBackColor = true;
            this.btnNone.Click += new System.EventHandler(this.btnNone_Click);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(343, 263);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(75, 23);
            this.btnAll.TabIndex = 9;
            this.btnAll.Text = "TODOS";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // lCount
            // 
            this.lCount.AutoSize = true;
            this.lCount.Location = new System.Drawing.Point(343, 247);
            this.lCount.Name = "lCount";
            this.lCount.Size = new System.Drawing.Size(0, 13);
            this.lCount.TabIndex = 10;
            // 
            // progressBarAvisos
            // 
            this.progressBarAvisos.Location = new System.Drawing.Point(424, 262);
            this.progressBarAvisos.Name = "progressBarAvisos";
            this.progressBarAvisos.Size = new System.Drawing.Size(223, 23);
            this.progressBarAvisos.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarAvisos.TabIndex = 11;
            this.progressBarAvisos.Visible = false;
            // 
            // labelEnvio
            // 
            this.labelEnvio.Location = new System.Drawing.Point(356, 148);
            this.labelEnvio.Name = "labelEnvio";
            this.labelEnvio.Size = new System.Drawing.Size(62, 13);
            this.labelEnvio.TabIndex = 12;
            this.labelEnvio.Text = "Enviar:";
            this.labelEnvio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxMail
            // 
            this.checkBoxMail.AutoSize = true;
            this.checkBoxMail.Location = new System.Drawing.Point(424, 148);
            this.checkBoxMail.Name = "checkBoxMail";
            this.checkBoxMail.Size = new System.Drawing.Size(51, 17);
            this.checkBoxMail.TabIndex = 13;
            this.checkBoxMail.Text = "Email";
            this.checkBoxMail.UseVisualStyleBackColor = true;
            // 
            // checkBoxPDF
            // 
            this.checkBoxPDF.AutoSize = true;
            this.checkBoxPDF.Checked = true;
            this.checkBoxPDF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPDF.Location = new System.Drawing.Point(497, 148);
            this.checkBoxPDF.Name = "checkBoxPDF";
            this.checkBoxPDF.Size = new System.Drawing.Size(51, 17);
            this.checkBoxPDF.TabIndex = 14;
            this.checkBoxPDF.Text = "Carta";
            this.checkBoxPDF.UseVisualStyleBackColor = true;
            // 
            // lblDebitos
            // 
            this.lblDebitos.Location = new System.Drawing.Point(346, 174);
            this.lblDebitos.Name = "lblDebitos";
            this.lblDebitos.Size = new System.Drawing.Size(72, 27);
            this.lblDebitos.TabIndex = 16;
            this.lblDebitos.Text = "Mensagem para débitos:";
            this.lblDebitos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDebitos
            // 
            this.txtDebitos.Location = new System.Drawing.Point(424, 171);
            this.txtDebitos.MaxLength = 200;
            this.txtDebitos.Multiline = true;
            this.txtDebitos.Name = "txtDebitos";
            this.txtDebitos.Size = new System.Drawing.Size(225, 85);
            this.txtDebitos.TabIndex = 15;
            this.txtDebitos.Text = "O valor em débito acumulado encontra-se em situação de pré-contencioso. Por favor" +
    " proceda à regularização ou contacte a administração.";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // frmAvisosemSerie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 329);
            this.Controls.Add(this.lblDebitos);
            this.Controls.Add(this.txtDebitos);
            this.Controls.Add(this.checkBoxPDF);
            this.Controls.Add(this.checkBoxMail);
            this.Controls.Add(this.labelEnvio);
            this.Controls.Add(this.progressBarAvisos);
            this.Controls.Add(this.lCount);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btnNone);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.lMensagem);
            this.Controls.Add(this.txtMensagem);
            this.Controls.Add(this.dtpFim);
            this.Controls.Add(this.lDataFim);
            this.Controls.Add(this.dtpInicio);
            this.Controls.Add(this.lDataInicio);
            this.Controls.Add(this.lstCondominios);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAvisosemSerie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Envio de Avisos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAvisosemSerie_FormClosing);
            this.Load += new System.EventHandler(this.frmAvisosemSerie_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
