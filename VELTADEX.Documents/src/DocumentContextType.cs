/*
 * Fixed catalogue of document types. Each carries a one-character code as its value, a display
 * name, its business area, the directory it is stored under and a composite format string for its
 * file names. Instances exist only as the static fields below, and their properties are set once
 * in their initializers. GenerateFileName turns the format string and caller values into a file
 * name. The casts map stored codes, or the older enum, back to an instance.
 */
namespace VELTADEX.Documents
{
    using VELTADEX.Patterns;
    using Serilog;
    using System.Collections.Generic;
    using System.Data.Common;

    public class DocumentContextType : Enumeration
    {
        private static readonly ILogger log = Log.ForContext(typeof(DocumentContextType));


        /// <summary>
        /// Directory segment under which files of this type are kept. CollectiveCallRecord and
        /// CollectiveAbsenceRecord share RegistosColetivos and differ only by the CONV or AUS part
        /// of their file names.
        /// </summary>
        public string PathDirectory { get; private set; }
        public string FileContext { get; private set; }
        /// <summary>
        /// A string.Format pattern whose placeholders fix how many values GenerateFileName needs.
        /// Most take {0} and {1} plus an extension in {2}, some end in a fixed .docx, and text such
        /// as [__COND__] stays literal. DeliveryNotice uses {3} and so needs four values.
        /// </summary>
        public string FilenameTemplate { get; private set; }

        public DocumentContextBusinessArea BusinessArea { get; private set; }

        /// <summary>
        /// The constructor and all setters are private, so no code outside this class can add a
        /// type or change one.
        /// </summary>
        private DocumentContextType(int value, string displayName) : base(value, displayName)
        {
        }

        public static readonly DocumentContextType Minute = new DocumentContextType((int)'A', "Ata")
        { BusinessArea = DocumentContextBusinessArea.Operations, PathDirectory = "Actas", FilenameTemplate = "Ata_{0}_{1}{2}" };
        public static readonly DocumentContextType IdentityCard = new DocumentContextType((int)'B', "BI")
        { BusinessArea = DocumentContextBusinessArea.Personal, PathDirectory = "BI", FilenameTemplate = "BI_{0}_{1}{2}" };
        public static readonly DocumentContextType CollectiveCallRecord = new DocumentContextType((int)'C', "Registo Colectivo de Convocatória")
        { BusinessArea = DocumentContextBusinessArea.Operations, PathDirectory = "RegistosColetivos", FilenameTemplate = "RegistoColetivo_CONV_[{0}]_{1}{2}" };
        public static readonly DocumentContextType Certificate = new DocumentContextType((int)'D', "Certidão")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "Certidão", FilenameTemplate = "Certidao_{0}_{1}{2}" };
        /// <summary>
        /// This type has only two placeholders, {0} and the extension in {1}, and [__COND__] is
        /// written into the name as is.
        /// </summary>
        public static readonly DocumentContextType LandRegistry = new DocumentContextType((int)'E', "Registo Predial")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "RegistosPrediais", FilenameTemplate = "RegistoPredial_[__COND__]_{0}{1}" };
        public static readonly DocumentContextType MinuteReport = new DocumentContextType((int)'F', "Relatório de Ata")
        { BusinessArea = DocumentContextBusinessArea.Operations, PathDirectory = "RelatoriosActa", FilenameTemplate = "RelatorioAta_{0}_{1}{2}" };
        /// <summary>
        /// Two values are followed by a fixed .docx: Bloco A and 2024 give DeclaracaoIRS_Bloco A
        /// 2024.docx.
        /// </summary>
        public static readonly DocumentContextType IRSDeclaration = new DocumentContextType((int)'G', "Declaração de IRS")
        { BusinessArea = DocumentContextBusinessArea.Operations, PathDirectory = "DeclaracaoIRS", FilenameTemplate = "DeclaracaoIRS_{0} {1}.docx" };
        public static readonly DocumentContextType Regulation = new DocumentContextType((int)'H', "Regulamento")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "Regulamento", FilenameTemplate = "Regulamento_[__COND__]_{0}{1}" };
        public static readonly DocumentContextType NIB = new DocumentContextType((int)'I', "NIB")
        { BusinessArea = DocumentContextBusinessArea.Personal, PathDirectory = "NIB", FilenameTemplate = "NIB_[{0}]_{1}{2}" };
        public static readonly DocumentContextType Agreement = new DocumentContextType((int)'J', "Acordo")
        { BusinessArea = DocumentContextBusinessArea.Operations, PathDirectory = "Acordos", FilenameTemplate = "Acordo_{0} {1}{2}" };
        public static readonly DocumentContextType Project = new DocumentContextType((int)'K', "Projeto")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "Projeto", FilenameTemplate = "Projeto_[__COND__]_{0}{1}" };
        /// <summary>
        /// Takes a single value, so holder 42 gives DeclaracaoNaoDivida_42.docx.
        /// </summary>
        public static readonly DocumentContextType NoDebtDeclaration = new DocumentContextType((int)'L', "Declaração de Não Dívida")
        { BusinessArea = DocumentContextBusinessArea.Operations, PathDirectory = "DeclaracaoNaoDivida", FilenameTemplate = "DeclaracaoNaoDivida_{0}.docx" };
        public static readonly DocumentContextType PeaceJudgeRecord = new DocumentContextType((int)'M', "Minuta JP")
        { BusinessArea = DocumentContextBusinessArea.Litigations, PathDirectory = "Minutas JP", FilenameTemplate = "Minuta_{0}.docx" };
        public static readonly DocumentContextType VATNumber = new DocumentContextType((int)'N', "Contribuinte")
        { BusinessArea = DocumentContextBusinessArea.Personal, PathDirectory = "Contribuinte", FilenameTemplate = "CC_{0}{1}" };
        /// <summary>
        /// With 42, 2024-03-15 and .docx as values, this gives Alienação_42_2024-03-15.docx.
        /// </summary>
        public static readonly DocumentContextType DisposalDeclaration = new DocumentContextType((int)'O', "Declaração de Alienação")
        { BusinessArea = DocumentContextBusinessArea.Operations, PathDirectory = "DeclaracaoAlienacao", FilenameTemplate = "Alienação_{0}_{1}{2}" };
        /// <summary>
        /// Utilizado em documentos na área do condominio "contencioso"
        /// </summary>
        public static readonly DocumentContextType Litigation = new DocumentContextType((int)'P', "Contencioso contra Condomínio")
        { BusinessArea = DocumentContextBusinessArea.Litigations, PathDirectory = "Litigation", FilenameTemplate = "Contencioso_{0}_{1}{2}" };
        public static readonly DocumentContextType AttendanceRecord = new DocumentContextType((int)'Q', "Folha Presencas")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "FolhaPresencas", FilenameTemplate = "FolhaPresencas_{0} {1}.docx" };
        public static readonly DocumentContextType CollectiveAbsenceRecord = new DocumentContextType((int)'R', "Registo Colectivo de Ausentes")
        { BusinessArea = DocumentContextBusinessArea.Operations, PathDirectory = "RegistosColetivos", FilenameTemplate = "RegistoColetivo_AUS_[{0}]_{1}{2}" };
        public static readonly DocumentContextType MinuteRecord = new DocumentContextType((int)'T', "Minuta Ata")
        { BusinessArea = DocumentContextBusinessArea.Operations, PathDirectory = "Minutas Ata", FilenameTemplate = "MinutaAta_{0} {1}.docx" };
        public static readonly DocumentContextType FrontPage = new DocumentContextType((int)'U', "Folha Rosto")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "FolhaRosto", FilenameTemplate = "FolhaRosto_{0} {1}.docx" };

        /// <summary>
        /// Aviso de recepção.
        /// </summary>
        public static readonly DocumentContextType DeliveryNotice = new DocumentContextType((int)'V', "Aviso Recepção")
        {
            BusinessArea = DocumentContextBusinessArea.Operations,
            PathDirectory = "AvisosRecepcao",
            FilenameTemplate = "AvisoRecepcao_{3}_[{0}]_{1}{2}"
        };
        public static readonly DocumentContextType InsuranceReport = new DocumentContextType((int)'W', "Seguros")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "Seguros", FilenameTemplate = "Seguros_{0} {1}.docx" };
        public static readonly DocumentContextType ExpensesReport = new DocumentContextType((int)'X', "Despesas")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "Despesas", FilenameTemplate = "Despesas_{0}_{1}{2}" };
        public static readonly DocumentContextType UnitDebtReport = new DocumentContextType((int)'Y', "Dívidas Frações")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "DividasCondominos", FilenameTemplate = "DividasCondominos_{0} {1}.docx" };
        public static readonly DocumentContextType ThirdPartyDebtReport = new DocumentContextType((int)'Z', "Saldos a Terceiros")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "SaldosTerceiros", FilenameTemplate = "SaldosTerceiros_{0} {1}.docx" };
        /// <summary>
        /// Codes are case-sensitive, so Expense 'a' (97) and Revenue 'z' (122) do not clash with
        /// Minute 'A' (65) or ThirdPartyDebtReport 'Z' (90).
        /// </summary>
        public static readonly DocumentContextType Expense = new DocumentContextType((int)'a', "Despesa")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "Despesa", FilenameTemplate = "Despesa_{0} {1}.docx" };
        public static readonly DocumentContextType Revenue = new DocumentContextType((int)'z', "Receita")
        { BusinessArea = DocumentContextBusinessArea.Descriptives, PathDirectory = "Receita", FilenameTemplate = "Receita_{0}_{1}{2}" };

        public static IEnumerable<DocumentContextType> GetAll() => GetAll<DocumentContextType>();

        /// <summary>
        /// Looks up the instance whose value equals the integer: (int)'L', which is 76, gives
        /// NoDebtDeclaration.
        /// </summary>
        public static explicit operator DocumentContextType(int x) => FromValue<DocumentContextType>(x);

        public static DocumentContextType FromInt32(int value) => (DocumentContextType)value;

        /// <summary>
        /// The older enum keeps the same one-letter codes, so each of its values is the type of the
        /// same code.
        /// </summary>
        public static implicit operator DocumentContextType(ContextoNegocioTipo x) => FromInt32((char)x);

        /// <summary>
        /// Builds a file name from FilenameTemplate, or from the type's Name when the template is
        /// null, empty or whitespace.
        /// </summary>
        public string GenerateFileName(params string[] values)
        {
            string result = FilenameTemplate;
            if (string.IsNullOrWhiteSpace(result))
            {
                var len = values.Length;
                // In the fallback, values are appended after Name and an underscore with no
                // separator, and .docx is added: values 42 and 2024 give Name followed by
                // _422024.docx.
                result = Name + "_";
                for (int i = 0; i < len; i++)
                {
                    result += values[i];
                }

                result += ".docx";
                return result;
            }
            else
            {
                // Values fill placeholders by index. Extra values are ignored, and a missing one
                // makes string.Format throw FormatException. Agreement with Bloco A, 2024-03-15
                // and .pdf gives Acordo_Bloco A 2024-03-15.pdf.
                return string.Format(result, values);
            }
        }

        /// <summary>
        /// Retorna o valor apropriado deste tipo <see cref="System.Int32"/> para escrita na base de dados.
        /// </summary>
        /// <returns>
        ///   <see cref="System.Char"/> Representação do valor.
        /// </returns>
        public override string ToString() => ((char)Value).ToString();
    }

}
