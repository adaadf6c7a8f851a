/*
 * Fills the content controls of a Word file on disk. It opens the file editable, gives the solver
 * its context, then runs four passes in a fixed order: controls tagged exactly "Complex" in the
 * body, then in headers and footers, then every other tagged control in the body, then in headers
 * and footers. Complex controls go first because their solvers replace or remove body nodes, so
 * the later body query sees the rewritten tree. Only body passes receive the `Body`, which the Ata
 * and MinutaJP branches require. Any exception is logged and reported as `false`.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.Documents.TemplateBuilders;
using VELTADEX.Entities.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.UTL;

namespace VELTADEX.Documents
{
	public class TemplateBuilder
	{
		private static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(TemplateBuilder));

		private readonly TableBuilder _tableBuilder;
		private readonly VariableSolver _solver;
		private TemplateContext _context;
		private static readonly String COMPLEXTYPE = "Complex";

		public TemplateBuilder(TableBuilder tableBuilder, VariableSolver solver)
		{
			this._tableBuilder = tableBuilder;
			this._solver = solver;
		}

		public async Task<Boolean> Build(TemplateContext contexto, SearchFilter mainSearch, Dictionary<TableBuilder.SupportedTables, SearchFilter> tableSearches, Dictionary<string, string> inputData = null)
		{

			this._context = contexto;

			this._solver.SetContext(mainSearch, contexto.Assembleia, inputData);



			var path = PathBuilder.GetFullPath(contexto.Ficheiro);

			try
			{
				using (WordprocessingDocument doc = WordprocessingDocument.Open(path, true))
				{

					MainDocumentPart mainPart = doc.MainDocumentPart;

					// Controls without properties or a Tag fall into a null group. `ToList`
					// materialises the groups before any node is replaced, so edits made during
					// processing do not disturb the enumeration.
					var groupedTags = mainPart.Document.Body.Descendants<SdtElement>().GroupBy(sel => sel.SdtProperties?.GetFirstChild<Tag>() == null ? null : sel.SdtProperties.GetFirstChild<Tag>().Val).Where(sel => (String)sel.Key == COMPLEXTYPE).ToList();
					if (groupedTags != null && groupedTags.Count > 0)
					{
						//solveComplexTag
						await ProcessTags(tableSearches, this._solver, groupedTags, mainPart.Document.Body);
					}

					// `true` selects only Complex-tagged controls. No body is passed here, so
					// complex Ata or MinutaJP content in a header gets the unresolved placeholder.
					var prts = GetTagsFromParts(mainPart.HeaderParts, true);
					prts.AddRange(GetTagsFromParts(mainPart.FooterParts, true));

					await ProcessTags(tableSearches, this._solver, prts);

					// Re-queried because the complex pass replaced or removed nodes. This keeps
					// every non-null tag other than "Complex".
					groupedTags = mainPart.Document.Body.Descendants<SdtElement>().GroupBy(sel => sel.SdtProperties?.GetFirstChild<Tag>() == null ? null : sel.SdtProperties.GetFirstChild<Tag>().Val).Where(sel => (String)sel.Key != COMPLEXTYPE && sel.Key != null).ToList();
					if (groupedTags != null && groupedTags.Count > 0)
					{
						await ProcessTags(tableSearches, this._solver, groupedTags, mainPart.Document.Body);
					}
					prts = GetTagsFromParts(mainPart.HeaderParts, false);
					prts.AddRange(GetTagsFromParts(mainPart.FooterParts, false));

					await ProcessTags(tableSearches, this._solver, prts);

				}

				// Edits are saved when the editable document is disposed at the end of the `using`
				// block.
				return true;
			}
			catch (Exception e)
			{
				log.Error(e);
				return false;
			}
		}

		private static List<IGrouping<StringValue, SdtElement>> GetTagsFromParts(IEnumerable<OpenXmlPart> parts, Boolean equals)
		{
			var foundTags = new List<IGrouping<StringValue, SdtElement>>();
			foreach (var part in parts)
			{
				var orderedElems = part.RootElement.Descendants<SdtElement>();
				if (orderedElems != null)
				{
					foundTags.AddRange(GetTags(orderedElems, equals));
				}
			}
			return foundTags;
		}

		/// <summary>
		/// Controls with a blank tag are always dropped. `equals` chooses between Complex-only and
		/// everything else.
		/// </summary>
		private static List<IGrouping<StringValue, SdtElement>> GetTags(IEnumerable<SdtElement> elements, Boolean equals)
		{
			return elements.GroupBy(sel2 =>
			{
				Tag tagControl = sel2.SdtProperties.GetFirstChild<Tag>();
				if (tagControl != null)
				{
					return tagControl.Val;
				}
				return null;
			}).Where(sel2 => !String.IsNullOrWhiteSpace((String)sel2.Key) && ((String)sel2.Key == COMPLEXTYPE) == equals).ToList();
		}

		/// <summary>
		/// Controls are awaited one at a time, so table fetches never overlap and the tree is
		/// edited sequentially.
		/// </summary>
		private async Task ProcessTags(Dictionary<TableBuilder.SupportedTables, SearchFilter> tableSearches, VariableSolver solver, ICollection<IGrouping<StringValue, SdtElement>> groupedTags, Body doc = null)
		{

			foreach (var item in groupedTags)
			{
				var tag = (string)item.Key;
				foreach (var sel in item)
				{
					await ProcessTag(tableSearches, solver, doc, sel, tag);
				}
			}
		}


		/// <summary>
		/// Returns the tag, which `StyleSolver` may rewrite in the inline case.
		/// </summary>
		private async Task<String> ProcessTag(Dictionary<TableBuilder.SupportedTables, SearchFilter> tableSearches, VariableSolver solver, Body doc, SdtElement sel, String tag)
		{

			var container = sel.GetFirstChild<SdtContentRun>();
			if (container != null)
			{
				// Captured before clearing so the solver can still use the control's original
				// text.
				var content = container.InnerText;

				//Remove content in this element
				container.RemoveAllChildren();

				RunProperties rp = new RunProperties();
				tag = StyleSolver.Solve(tag, rp);


				Run run = new Run();
				run.RunProperties = rp;

				run.Append(new Text(solver.SolveField(tag, content)));
				container.AppendChild(run);

			}
			else
			{
				container = sel.GetFirstChild<SdtContentBlock>();
				// Block controls whose tag is a Reference wildcard are left untouched.
				if (container != null && !AbstractSolver.IsA(tag, AbstractSolver.Wildcards.Reference))
				{
					if (tag.EndsWith(COMPLEXTYPE))
					{
						ProcessComplexTags(solver, tag, sel, doc);
					}
					else if (AbstractSolver.IsA(tag, AbstractSolver.Wildcards.Table))
					{
						// Drops the one-character wildcard prefix and matches the remainder
						// against the `SupportedTables` names. If nothing matches,
						// `FirstOrDefault` yields a default pair and a null search is passed.
						String table = tag.Substring(1);

						if (!String.IsNullOrWhiteSpace(table))
						{
							var ts = _tableBuilder.GetTabela(tableSearches.FirstOrDefault(x => x.Key.ToString().Equals(table)).Value, table);
							Table tbl = await ts;
							container.RemoveAllChildren();
							container.AppendChild(tbl);
							// Wraps a clone of the filled content in a new `SdtBlock` without the
							// original properties, so the tag is gone from the output.
							sel.Parent.ReplaceChild(new SdtBlock(container.CloneNode(true)), sel);

						}
					}
				}
			}
			return tag;
		}

		/// <summary>
		/// Dispatches on the leading markup of the control's text. List content yields a new block.
		/// The Ata and MinutaJP solvers work on the document themselves, leaving `foundData` null,
		/// so the control is then removed. Anything else, including those two without a body,
		/// becomes a block showing `VariableSolver.UNRESOLVED`.
		/// </summary>
		private static void ProcessComplexTags(VariableSolver solver, String tag, DocumentFormat.OpenXml.Wordprocessing.SdtElement complexStdBlock, Body body)
		{
			try
			{
				SdtBlock foundData = null;
				var inner = complexStdBlock.GetFirstChild<SdtContentBlock>().InnerText;
				if (inner.StartsWith("<LIST"))//Listas
				{
					foundData = ListSolver.Instance.Solve(solver, inner);
				}
				else if (inner.StartsWith("<RECORDS context='Ata'") && body != null)//Lista Ordenada de Item
				{
					AtaSolver.Instance.SolveComplex(solver, complexStdBlock, inner, body);
				}
				else if (inner.StartsWith("<RECORD context='MinutaJP'") && body != null)
				{
					MinutaJPSolver.Instance.SolveComplex(solver, inner);
				}
				else
				{
					foundData = new SdtBlock(new SdtContentBlock(new Paragraph(new Run(new Text(VariableSolver.UNRESOLVED)))));
				}
				if (foundData == null)
				{
					complexStdBlock.Remove();
				}
				else
				{
					RunProperties rp = new RunProperties();
					// Only `rp` is used, and the returned tag is ignored. Each run gets its own
					// clone because an element can have only one parent.
					StyleSolver.Solve(tag, rp);
					foundData.Descendants<Run>().ToList().ForEach(elem =>
					{

						elem.RunProperties = rp.CloneNode(true) as RunProperties;
					});

					// An `SdtBlock` is block-level, so when the control sits inside a paragraph
					// the whole paragraph is replaced.
					var fp = complexStdBlock.Ancestors<Paragraph>().FirstOrDefault();
					// Detect if replacing paragraph
					if (fp != null)
					{
						fp.Parent.ReplaceChild(foundData, fp);
					}
					else
					{//Replace inner tag
						complexStdBlock.Parent.ReplaceChild(foundData, complexStdBlock);
					}
				}
			}
			catch (Exception e)
			{
				// Swallowed so that a failing complex control does not stop the remaining
				// controls.
				log.Error(e);
			}
		}
	}
}
