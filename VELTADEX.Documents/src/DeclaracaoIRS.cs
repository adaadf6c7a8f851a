/*
 * Builds a payer's annual IRS declaration for one condominium. It copies the declaration template,
 * fills it through TemplateBuilder with a search filter spanning the requested year, and opens the
 * finished file through DocumentManager. The path builder, template builder and document manager
 * are injected and shared by every call on the instance.
 */
using VELTADEX.DTO;
using VELTADEX.Documents.TemplateBuilders;
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;

namespace VELTADEX.Documents
{
    public class DeclaracaoIRS
    {
        private static readonly ILogger log = Log.ForContext(typeof(DeclaracaoIRS));

        private readonly TemplateBuilder _templatebuilder;
        private readonly PathBuilder _pathBuilder;
        private readonly DocumentManager _documentManager;

        public DeclaracaoIRS(TemplateBuilder templateBuilder, PathBuilder pathBuilder, DocumentManager documentManager)
        {
            this._templatebuilder = templateBuilder;
            this._pathBuilder = pathBuilder;
            this._documentManager = documentManager;
        }

        /// <summary>
        /// Gera a Declaração de IRS
        /// </summary>
        /// <param name="condominio">Condominio</param>
        /// <param name="pagador">Pagador</param>
        /// <param name="ano">Ano da declaração</param>
        /// <returns>Verdadeiro se a declaração foi gerada e aberta</returns>
        public async Task<bool> GerarDeclaracao(CondominioKey condominio, PagadorKey pagador, int ano)
        {
            var ret = false;

            try
            {
                // Condominium and payer are appended to the injected path builder before BuildPath
                // reads it below.
                _pathBuilder.Append(condominio, pagador);

                // The payer ID and the year are the template's string arguments; if no file is
                // created, nothing else runs and the method returns false.
                if (PathBuilder.CreateFileFromTemplate(ContextoNegocioTipo.DeclaracaoIRS, @"Templates\Declaração IRS.docx", out var sourceFile, new string[] { pagador.ID.ToString(), ano.ToString() }))
                {
                    // Covers the whole year, from midnight on 1 January of ano to the end of 31
                    // December as given by ToDayEnd.
                    var searchFilter = new EntitySearchFilter()
                    {
                        CommonholdId = condominio.ID,
                        HolderId = pagador.ID,
                        MinDate = new DateTime(ano, 1, 1).Date,
                        MaxDate = new DateTime(ano, 12, 31).ToDayEnd(),
                    };

                    // No table filters are passed; the only extra field is Ano, the year as text.
                    if (await _templatebuilder.Build
                    (
                        new TemplateContext()
                        {
                            Ficheiro = _pathBuilder.BuildPath(ContextoNegocioTipo.DeclaracaoIRS, sourceFile),
                            Tipo = ContextoNegocioTipo.DeclaracaoIRS,
                        },
                        searchFilter, null,
                        new Dictionary<string, string>() { { "Ano", ano.ToString() } }
                    ))
                    {
                        // The file is opened, and true returned, only when Build succeeds.
                        _documentManager.OpenFile(sourceFile);
                        ret = true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and the method returns false. This includes an ano
                // outside the range DateTime accepts.
                log.Error(e);
            }
            return ret;
        }

    }
}
