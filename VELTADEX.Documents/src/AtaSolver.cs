/*
 * Expands a content-control placeholder into one bold title paragraph per subject line read from
 * "_Assembleia_Assunto". After each title it places a block picked by matching the subject against
 * RECORD elements in an XML description. Afterwards it deletes the template blocks tagged
 * "$RECORD". It also resolves two simple fields to a currency total of debts, optionally followed
 * by the amount in words. That total comes from DividaController entries for a copy of the filter,
 * whose commonhold id may first be looked up from the meeting. Failures are logged and swallowed.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.Controllers;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using System;
using System.Xml;
using System.Linq;

namespace VELTADEX.Documents
{
    public class AtaSolver : AbstractComplexSolver<AtaSolver>
    {
        /// <summary>
        /// Private so that callers go through Instance, which reaches this constructor by
        /// reflection.
        /// </summary>
        private AtaSolver()
        { }

        #region Solvers
        /// <summary>
        /// complexStdBlock is the anchor that all items are inserted after, in subject order; body
        /// is searched for the template blocks.
        /// </summary>
        public void SolveComplex(VariableSolver varSolver, SdtElement complexStdBlock, string content, Body body)
        {
            try
            {
                // Primeiro dividir o campo de assunto já que uso ele como referência para demarcar os itens
                var assuntos = varSolver.SolveField("_Assembleia_Assunto").Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                // Carregando o XML via string em um objeto que possa ser percorrido
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(content);
                // ----

                XmlNodeList record = doc.SelectNodes("//RECORD");
                // tmp always points at the last inserted element, so each new title-and-content
                // pair lands after the previous pair instead of reversing the order.
                OpenXmlElement tmp = complexStdBlock;

                foreach (string titulo in assuntos)
                {
                    // Criar título da assembléia
                    var nP = new Paragraph(new Run(new RunProperties(new Bold()
                    {
                        Val = OnOffValue.FromBoolean(true)
                    }), new Text(titulo)));

                    // Paragrafo que conterá a descrição
                    OpenXmlElement nSistema = new Paragraph();

                    // A record matches when its title text appears anywhere in the subject line.
                    // For example, title "Contas" matches the subject "2. Aprovação das Contas";
                    // the first match in document order wins.
                    XmlNode rec = record.Cast<XmlNode>().FirstOrDefault(sel => titulo.Contains(sel.Attributes["title"].InnerText));

                    // Procura o bloco com a ref do item ou pega o padrão ($RECORD0)
                    SdtBlock block;
                    // A matched record's own block is moved into place. An unmatched subject gets
                    // a clone of the "$RECORD0" block, so that template stays available for later
                    // subjects.
                    if (rec != null)
                        block = body.Descendants<SdtBlock>().FirstOrDefault(sel => (sel.SdtProperties.GetFirstChild<SdtAlias>()?.Val) == rec.Attributes["ref"].InnerText) as SdtBlock;
                    else
                        block = body.Descendants<SdtBlock>().FirstOrDefault(sel => (sel.SdtProperties.GetFirstChild<SdtAlias>()?.Val) == "$RECORD0").CloneNode(true) as SdtBlock;

                    // When no block is found, nSistema stays an empty paragraph, so the title is
                    // still followed by something.
                    if (block != null)
                    {
                        // Clearing the properties drops the alias, so the inserted copy no longer
                        // carries "$RECORD" and survives the cleanup pass below.
                        block.SdtProperties.RemoveAllChildren();
                        nSistema = block.CloneNode(true);
                        // A clone of "$RECORD0" has no parent, so only a matched block is detached
                        // from its template position.
                        if (block.Parent != null)
                            block.Parent.RemoveChild(block);
                    }

                    // The title goes right after the previous item and its content right after the
                    // title.
                    tmp.InsertAfterSelf(nP);
                    nP.InsertAfterSelf(nSistema);
                    tmp = nSistema;
                }

                // Remove os pré-formatados
                foreach (var p in body.Descendants<SdtAlias>().Where(sel => sel.Val.InnerText.Contains("$RECORD")).ToList())
                {
                    // An SdtAlias sits inside SdtProperties inside the content control, so the
                    // grandparent is the whole control that gets removed. The list was
                    // materialised first, so removals do not disturb the enumeration.
                    var c = p.Parent.Parent;
                    c.Parent.RemoveChild(c);
                }
            }
            catch (Exception e)
            {
                // Elements inserted before the failure stay in the body.
                log.Error(e);
            }
        }

        /// <summary>
        /// Returns the formatted total for "TotalAvisos", or the total plus its words for
        /// "TotalAvisosExtenso". Any other name, or an exception, gives null.
        /// </summary>
        public string SolveSimple(VariableSolver varSolver, string content)
        {
            try
            {
                switch (content)
                {
                    case "TotalAvisos":
                        {
                            decimal totalDebitos;
                            using (var dbContext = new DocumentDbContext())
                            {
                                // Rounded to two places, then formatted with the current culture's
                                // currency format.
                                totalDebitos = decimal.Round(GetTotalDebitos(dbContext, varSolver.Filter, varSolver.Assembleia), 2);
                            }
                            return totalDebitos.ToString("C");
                        }

                    case "TotalAvisosExtenso":
                        {
                            decimal totalDebitos;
                            using (var dbContext = new DocumentDbContext())
                            {
                                // The words are built from the unrounded value z, while the figure
                                // shows the rounded one.
                                var z = GetTotalDebitos(dbContext, varSolver.Filter, varSolver.Assembleia);
                                totalDebitos = decimal.Round(z, 2);
                                return totalDebitos.ToString("C") + " (" + NumExtenso.GetValorMonetario(z) + ")";
                            }
                        }
                }
                return null;
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return null;
        }
        #endregion Solvers

        /// <summary>
        /// A missing CommonholdId is written into the caller's filter, so it persists. MinDate is
        /// then cleared only on the clone used for the query.
        /// </summary>
        private decimal GetTotalDebitos(DocumentDbContext dbContext, SearchFilter filter, AssembleiaKey assembleia)
        {
            if (string.IsNullOrWhiteSpace(filter.CommonholdId) && assembleia != null)
            {
                filter.CommonholdId = LoadDataFromAssembleia(dbContext, assembleia);
            }
            var sf = filter.Clone();

            sf.MinDate = null;

            // With a holder, all non-zero entries are netted and a negative total becomes 0.
            // Otherwise each payer is netted and clamped separately, so credits never offset
            // another payer's debt. For example, A = 100 and B = -30 gives 100, not 70.
            if (sf.HolderId > 0)
            {
                var sum = DividaController.GetDividasDetalhadasCondominio(sf).Where(sel => sel.Valor != 0).Sum(sel => sel.Valor);
                return sum > 0 ? sum : 0;
            }
            else
            {
                var sum = DividaController.GetDividasDetalhadasCondominio(sf)
                .Where(sel => sel.Valor != 0)  // Virá os arrecadados além da validade (multa e juro)
                .ToLookup(sel => sel.Pagador.CodPagador)
                .Sum(sel =>
                {
                    var sum2 = sel.Sum(x => x.Valor);
                    return sum2 > 0 ? sum2 : 0;
                });
                return sum;
            }
        }

        /// <summary>
        /// Returns the commonhold id of the meeting with assembleia.ID, or null when there is none.
        /// </summary>
        private string LoadDataFromAssembleia(DocumentDbContext dbContext, AssembleiaKey assembleia)
        {
            var query =
                           from ta in dbContext.Meetings
                           join tc in dbContext.Commonholds on ta.CommonholdId equals tc.Id
                           where ta.Id == assembleia.ID
                           select tc.Id;

            return query.SingleOrDefault();
        }
    }
}
