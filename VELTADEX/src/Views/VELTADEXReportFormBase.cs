/*
 * A generic Windows Forms base that follows a report generator's events and guards closing while a
 * report is running. Assigning ReportGenerator stores the generator and subscribes six virtual
 * handlers. The started handler sets m_dirty, and the ended and cancelled handlers clear it. The
 * message, error and cancelled handlers show message boxes. On closing, a set m_dirty triggers a
 * confirmation, and a Yes cancels the token source built once from the factory in the constructor.
 * The finalizer unsubscribes from the stored generator.
 */
using System;
using System.Windows.Forms;
using VELTADEX.Reports.Generators;
using Serilog;

namespace VELTADEX.Views
{
    public abstract class VELTADEXReportFormBase<TReportGenerator> : Form where TReportGenerator : ReportGeneratorBase
    {
        /// <summary>
        /// The factory is kept for derived classes; the base calls it once, in the constructor, so
        /// one token source serves the whole form's lifetime.
        /// </summary>
        protected readonly Func<System.Threading.CancellationTokenSource> _tokenFactory;
        /// <summary>
        /// This is the only source cancelled by the closing confirmation; it stays null when no
        /// factory was given.
        /// </summary>
        protected readonly System.Threading.CancellationTokenSource _reportCancellationTokenSource;
        /// <summary>
        /// Kept as the base type so the finalizer can detach the handlers without knowing
        /// TReportGenerator.
        /// </summary>
        private ReportGeneratorBase report;
        /// <summary>
        /// True from a started event until an ended or cancelled event, or until the user confirms
        /// closing; while true, closing asks for confirmation.
        /// </summary>
        protected bool m_dirty;
        protected static readonly ILogger log = Serilog.Log.ForContext(typeof(VELTADEXReportFormBase<TReportGenerator>)); 

        protected abstract ReportGeneratorBase ProvideReportGenerator();

        /// <summary>
        /// Write-only: each assignment subscribes the handlers to the new generator, and the stored
        /// one is what the finalizer later detaches.
        /// </summary>
        protected TReportGenerator ReportGenerator
        {
            set
            {
                this.report = value;
                Follow(report, true);
            }
        }

        /// <summary>
        /// Adds the form's six report handlers to the generator's events, or removes them.
        /// </summary>
        protected void Follow(ReportGeneratorBase generator, bool follow)
        {
            if (follow)
            {
                generator.GeraReportStarted += report_GeraReportStarted;
                generator.GeraReportPercent += report_GeraReportPercent;
                generator.GeraReportMessage += report_GeraReportMessage;
                generator.GeraReportError += report_GeraReportError;
                generator.GeraReportEnded += report_GeraReportEnded;
                generator.GeraReportCancelled += report_GeraReportCancelled;
            }
            else
            {
                generator.GeraReportStarted -= report_GeraReportStarted;
                generator.GeraReportPercent -= report_GeraReportPercent;
                generator.GeraReportMessage -= report_GeraReportMessage;
                generator.GeraReportError -= report_GeraReportError;
                generator.GeraReportEnded -= report_GeraReportEnded;
                generator.GeraReportCancelled -= report_GeraReportCancelled;
            }
        }

        protected VELTADEXReportFormBase(Func<System.Threading.CancellationTokenSource> tokenFactory)
        {
            InitializeComponent();
            _tokenFactory = tokenFactory;
            // With no factory there is no token source, and confirming close while a report runs
            // then requests no cancellation.
            if (tokenFactory != null)
                _reportCancellationTokenSource = tokenFactory();
        }

        /// <summary>
        /// Runs on the garbage collector's finalizer thread and removes the handlers from the last
        /// assigned generator, if any.
        /// </summary>
        ~VELTADEXReportFormBase()
        {
            if (report != null)
                Follow(report, false);
        }

        protected virtual void report_GeraReportMessage(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            // Shows each generator notification as a modal information box on the form.
            MessageBox.Show(e.Mensagem, "Notificação", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected virtual void report_GeraReportError(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            MessageBox.Show(e.Mensagem, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected virtual void report_GeraReportCancelled(object sender, ReportGeneratorBase.GeraReportMessageEventArgs e)
        {
            // Cleared before the box is shown, so closing no longer prompts once the generator
            // reports cancellation.
            m_dirty = false;
            MessageBox.Show(e.Mensagem, "Relatório Cancelado", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        protected virtual void report_GeraReportEnded(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            m_dirty = false;
        }

        /// <summary>
        /// Does nothing here; derived forms override it to show progress.
        /// </summary>
        protected virtual void report_GeraReportPercent(object sender, ReportGeneratorBase.GeraReportPercentEventArgs e)
        {
        }

        protected virtual void report_GeraReportStarted(object sender, ReportGeneratorBase.GeraReportEventArgs e)
        {
            m_dirty = true;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "VELTADEXForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VELTADEXForm_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Example: with m_dirty true, Yes requests cancellation of the shared token source, clears
        /// the flag and lets closing continue, while No sets e.Cancel and keeps the form open.
        /// </summary>
        private void VELTADEXForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_dirty)
            {
                if (MessageBox.Show("Ainda estão a decorrer ações." + Environment.NewLine +
                                    "Ao sair não é garantido o cancelamento das ações despoletadas." + Environment.NewLine +
                                    Environment.NewLine +
                                    "Tem a certeza que pretende sair?", "Cancelar ações?",
                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (_reportCancellationTokenSource != null)
                        _reportCancellationTokenSource.Cancel(false);
                    m_dirty = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                // Explicitly clears Cancel, overriding any cancel already set on these arguments
                // when the form is idle.
                e.Cancel = false;
            }
        }
    }
}
