/*
 * Produces a disposal declaration for one holder of one commonhold. A file is created from the
 * Word template and named from the holder id and the given date. The template builder then fills
 * it with holder data and three tables, and the finished file is opened. Each failing step returns
 * false, and any exception is logged and also ends in false. The date bounds only holder and debt
 * data; the payer movement tables get no date limit.
 */
namespace VELTADEX.Documents
{
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Wordprocessing;
    using VELTADEX.DTO;
    using VELTADEX.Entities;
    using VELTADEX.UTL;
    using VELTADEX.Entities.Search;
    using Serilog;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;
    using VELTADEX.Documents.TemplateBuilders;
    using VELTADEX.Documents.TemplateBuilders.TableBuilders;
    using VELTADEX.Patterns.Filters;

    public class DeclaracaoAlienacao : IDocument
    {
        private static readonly ILogger log = Log.ForContext(typeof(DeclaracaoAlienacao));

        private readonly TemplateBuilder _templatebuilder;
        private readonly PathBuilderFactory _pathBuilderFactory;
        private readonly DocumentManager _documentManager;

        public DeclaracaoAlienacao(TemplateBuilder templateBuilder, PathBuilderFactory pathBuilderFactory, DocumentManager documentManager)
        {
            _templatebuilder = templateBuilder;
            _pathBuilderFactory = pathBuilderFactory;
            _documentManager = documentManager;
        }

        /// <summary>
        /// Returns true only after file creation, the build and the call to open the file have all
        /// run. The filters use only the month of the date, but the file name uses the full
        /// yyyy-MM-dd date.
        /// </summary>
        public async Task<bool> GerarDeclaracao(CondominioKey condominio, PagadorKey pagador, DateTime data)
        {
            bool ret = false;
            try
            {                
                // Reset do directório da funcionalidade
                var builder = _pathBuilderFactory.Create().AppendCondominio(condominio).AppendPagador(pagador);

                // Criação do ficheiro a partir do template
                if (PathBuilder.CreateFileFromTemplate(
                        DocumentContextType.DisposalDeclaration,
                        Path.Combine("Templates", "Declaração Alienação.docx"),
                        out var sourceFile,
                        pagador.ID.ToString(), data.ToString("yyyy-MM-dd"), ".docx") == false)
                { 
                    // CreateFileFromTemplate reported false, so nothing is built or opened.
                    return false;
                }
                // End date is the first day of the month after the given date, so the holder and debt filters
                // include all of that month.
                var endDate = data.ToMonthStart().AddMonths(1);
                // For example, 15 March 2024 gives 1 April 2024 as the MaxDate here and on the
                // debts filter.
                var holderFilter    = new EntitySearchFilter { CommonholdId = condominio.ID, HolderId = pagador.ID, MaxDate = endDate };
                // This filter has no MaxDate, and the same instance serves both payer tables, so
                // they see every movement of the holder in the commonhold.
                var movementsFilter = new EntitySearchFilter { CommonholdId = condominio.ID, HolderId = pagador.ID };
                var debtsFilter = new EntitySearchFilter { CommonholdId = condominio.ID, HolderId = pagador.ID, MaxDate = endDate};
                // The flag is set only on the debts filter, so it reaches the DividasDetalhadas
                // table alone.
                debtsFilter.AddOrUpdate("HideSubHeader", true);
                    var datasourceParameters = new Dictionary<TableBuilder.SupportedTables, EntitySearchFilter>() { };
                    datasourceParameters[TableBuilder.SupportedTables.VerbasPagador] = movementsFilter;
                    datasourceParameters[TableBuilder.SupportedTables.ProcessamentosPagador] = movementsFilter;
                    datasourceParameters[TableBuilder.SupportedTables.DividasDetalhadas] = debtsFilter;

                    // Criação do documento, na diectoria indicada
                    var templateContext = new TemplateContext()
                    {
                        Ficheiro = builder.BuildPath(DocumentContextType.DisposalDeclaration, sourceFile),
                        Tipo = DocumentContextType.DisposalDeclaration
                    };
                // The holder filter feeds the document's own fields and the map gives each table
                // its filter. A false result returns before anything is opened.
                if (await _templatebuilder.Build(templateContext, holderFilter, datasourceParameters, null).ConfigureAwait(false) == false)
                {
                    return false;
                }
                // sourceFile is the name produced by CreateFileFromTemplate, and it is opened only
                // after a successful build.
                _documentManager.OpenFile(sourceFile);
                ret = true;
            }
            catch (Exception e)
            {
                // ret is still false here, so callers see a plain failure and no exception.
                log.Error(e);
            }
            return ret;
        }
    }
}
