/*
 * Produces a no-debt declaration for one holder of one commonhold. A file is created from its Word
 * template and named from the holder id alone. The template builder fills it with holder data, and
 * the file is then opened. Failures return false, and exceptions are logged and also return false.
 */
namespace VELTADEX.Documents
{
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Wordprocessing;
    using VELTADEX.DTO;
    using VELTADEX.Entities;
    using VELTADEX.UTL;
    using Serilog;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using VELTADEX.Entities.Search;
    using System.Threading.Tasks;
    using VELTADEX.Documents.TemplateBuilders;

    public class DeclaracaoNaoDivida : IDocument
    {
        #region ctor
        private static readonly ILogger log = Log.ForContext(typeof(DeclaracaoNaoDivida));

        private readonly TemplateBuilder _templatebuilder;
        private readonly PathBuilderFactory _pathBuilderFactory;
        private readonly DocumentManager _documentManager;


        public DeclaracaoNaoDivida(TemplateBuilder templateBuilder, PathBuilderFactory pathBuilderFactory, DocumentManager documentManager)
        {
            _templatebuilder = templateBuilder;
            _pathBuilderFactory = pathBuilderFactory;
            _documentManager = documentManager;
        }
        #endregion
        

        /// <summary>
        /// Unlike the disposal declaration, this takes no date: the holder filter has no bound and
        /// the file name depends only on the holder.
        /// </summary>
        public async Task<bool> GerarDeclaracao(CondominioKey condominio, PagadorKey pagador)
        {
            bool ret = false;
            try
            {
                // Reset do directório da funcionalidade
                var builder = _pathBuilderFactory.Create().AppendCondominio(condominio).AppendPagador(pagador);

                // Criação do ficheiro a partir do template
                if (PathBuilder.CreateFileFromTemplate
                                (
                                    DocumentContextType.NoDebtDeclaration,
                                    Path.Combine("Templates", "Declaração Não Divida.docx"),
                                    out var sourceFile,
                                    pagador.ID.ToString()) == false
                   )
                {
                    // CreateFileFromTemplate reported false, so nothing is built or opened.
                    return false;
                }

                // Only the commonhold and holder ids are set, with no date limit.
                var holderFilter = new EntitySearchFilter { CommonholdId = condominio.ID, HolderId = pagador.ID };

                // Criação do documento, na diectoria indicada
                var templateContext = new TemplateContext()
                {
                    Ficheiro = builder.BuildPath(DocumentContextType.NoDebtDeclaration, sourceFile),
                    Tipo = DocumentContextType.NoDebtDeclaration
                };
                // No table filter map is passed, and the replacement dictionary is empty rather
                // than null.
                if (await _templatebuilder.Build(templateContext, holderFilter, null,
                        new Dictionary<string, string>()) == false)
                {
                    return false;
                }
                // Reached only when Build returned true.
                _documentManager.OpenFile(sourceFile);
                ret = true;
            }
            catch (Exception e)
            {
                // ret stays false, so the failure is reported only through the return value.
                log.Error(e);
            }
            return ret;
        }
    }
}
