/*
 * The one-argument constructor resolves the generator factory and the token-source factory from
 * the provider. The generator is built on the first read of ReportGenerator, then also handed to
 * the base property. ProvideReportGenerator returns that same instance, so every caller shares one
 * generator per form.
 */
using System;
using System.Threading;
using VELTADEX.Contracts;
using VELTADEX.Interfaces;
using VELTADEX.Reports.Generators;

namespace VELTADEX.Views
{
    /// <summary>
    /// Base of the screens that make reports with the main ReportGenerator. The generator is built
    /// on first use, with the form's cancellation token, and its events reach the report_* handlers.
    /// </summary>
    public class VELTADEXReportForm : VELTADEXReportFormBase<ReportGenerator>
    {
        protected readonly IServicesProvider _provider;
        protected readonly Func<CancellationTokenSource, ReportGenerator> _reportGeneratorFactory;
        private ReportGenerator _reportGenerator;

        public VELTADEXReportForm(IServicesProvider provider)
            : this(provider, provider.Resolve<Func<CancellationTokenSource, ReportGenerator>>(), provider.Resolve<Func<CancellationTokenSource>>())
        {
        }

        public VELTADEXReportForm(IServicesProvider provider, Func<CancellationTokenSource, ReportGenerator> reportGeneratorFactory, Func<CancellationTokenSource> tokenFactory)
            : base(tokenFactory)
        {
            _provider = provider;
            _reportGeneratorFactory = reportGeneratorFactory;
            // Resolved once, at construction.
            ServiceCondominio = provider.Resolve<ICondominioService>();
        }

        protected ICondominioService ServiceCondominio { get; }

        /// <summary>
        /// Hides the base property. With a null factory it returns null on every read and leaves
        /// the base untouched.
        /// </summary>
        protected new ReportGenerator ReportGenerator
        {
            get
            {
                if (_reportGenerator == null && _reportGeneratorFactory != null)
                {
                    // The generator is bound to the token source the form holds at the time of
                    // this first read.
                    _reportGenerator = _reportGeneratorFactory(_reportCancellationTokenSource);
                    base.ReportGenerator = _reportGenerator;
                }
                return _reportGenerator;
            }
        }

        protected override ReportGeneratorBase ProvideReportGenerator() => ReportGenerator;
    }
}
