/*
 * Lists the document types, each stored as a single character whose char value is the enum's int
 * value (for example 'E' is 69). Each type also carries a display name and a PathBuilder with a
 * numeric context code and a folder under the repository. Codes are not unique per type: several
 * types share 52, 53, 60, 998 or 999, and those types differ by folder or, for 53, by
 * FileSystemTemplateContext.
 */
using VELTADEX.UTL;

namespace VELTADEX.Documents
{
    /// <summary>
    /// Enumeração do tipo de contexto de negócio do documento.
    /// </summary>
    public enum ContextoNegocioTipo
    {
        [Description(name: "Registo Predial")]
        [PathBuilder(codigoContexto: 50, subPathRelativeToRepository: "RegistosPrediais")]
        RegistoPredial = 'E',

        [Description(name: "Ata")]
        [PathBuilder(codigoContexto: 51, subPathRelativeToRepository: "Actas")]
        Ata = 'A',

        /// <summary>
        /// Regulamento, Projeto and AvisoRecepcao all carry code 52; only their folders differ.
        /// </summary>
        [Description(name: "Regulamento")]
        [PathBuilder(codigoContexto: 52, subPathRelativeToRepository: "Regulamento")]
        Regulamento = 'H',

        [Description(name: "Projeto")]
        [PathBuilder(codigoContexto: 52, subPathRelativeToRepository: "Projeto")]
        Projeto = 'K',

        [Description(name: "Aviso Recepção")]
        [PathBuilder(codigoContexto: 52, subPathRelativeToRepository: "AvisosRecepcao")]
        AvisoRecepcao = 'V',

        /// <summary>
        /// Both RegistoColetivo values use code 53 and the same RegistosColetivos folder, so
        /// FileSystemTemplateContext (AUS here, CONV on the next value) is the only PathBuilder
        /// setting that differs between them.
        /// </summary>
        [Description(name: "Registo Colectivo de Ausentes")]
        [PathBuilder(codigoContexto: 53, subPathRelativeToRepository: "RegistosColetivos", FileSystemTemplateContext = "AUS")]
        RegistoColetivoAusentes = 'R',

        [Description(name: "Registo Colectivo de Convocatória")]
        [PathBuilder(codigoContexto: 53, subPathRelativeToRepository: "RegistosColetivos", FileSystemTemplateContext = "CONV")]
        RegistoColetivoConvocatoria = 'C',

        [Description(name: "Relatório de Ata")]
        [PathBuilder(codigoContexto: 54, subPathRelativeToRepository: "RelatoriosActa")]
        RelatorioAta = 'F',

        /// <summary>
        /// Code 998 is shared with DeclaracaoIRS, DeclaracaoNaoDivida and DeclaracaoAlienacao, each
        /// with its own folder.
        /// </summary>
        [Description(name: "Acordo")]
        [PathBuilder(codigoContexto: 998, subPathRelativeToRepository: "Acordos")]
        Acordo = 'J',

        [Description(name: "Contribuinte")]
        [PathBuilder(codigoContexto: 55, subPathRelativeToRepository: "Contribuinte")]
        NumeroContribuinte = 'N',

        /// <summary>
        /// The PathBuilder arguments are positional here, in the same order as the named ones
        /// elsewhere: code 56, folder BI.
        /// </summary>
        [Description(name: "BI")]
        [PathBuilder(56, "BI")]
        BilheteIdentidade = 'B',

        [Description(name: "NIB")]
        [PathBuilder(codigoContexto: 57, subPathRelativeToRepository: "NIB")]
        NIB = 'I',

        [Description(name: "Certidão")]
        [PathBuilder(codigoContexto: 58, subPathRelativeToRepository: "Certidao")]
        Certidao = 'D',

        /// <summary>
        /// MinutaJP and MinutaAta share code 60, and both folder names contain a space.
        /// </summary>
        [Description(name: "Minuta JP")]
        [PathBuilder(codigoContexto: 60, subPathRelativeToRepository: "Minutas JP")]
        MinutaJP = 'M',

        [Description(name: "Minuta Ata")]
        [PathBuilder(codigoContexto: 60, subPathRelativeToRepository: "Minutas Ata")]
        MinutaAta = 'T',

		/// <summary>
		/// Code 999 is used by seven values: the four Report values, FolhaPresencas, FolhaRosto and
		/// Receita.
		/// </summary>
		[Description(name: "Saldos a Terceiros")]
        [PathBuilder(codigoContexto: 999, subPathRelativeToRepository: "SaldosTerceiros")]
        ReportSaldosTerceiros = 'Z',

        [Description(name: "Declaração de IRS")]
        [PathBuilder(codigoContexto: 998, subPathRelativeToRepository: "DeclaracaoIRS")]
        DeclaracaoIRS = 'G',

		/// <summary>
		/// The display name and the folder name differ here, so one cannot be derived from the
		/// other.
		/// </summary>
		[Description(name: "Dívidas Frações")]
        [PathBuilder(codigoContexto: 999, subPathRelativeToRepository: "DividasCondominos")]
        ReportDividasFracoes = 'Y',

		[Description(name: "Despesas")]
        [PathBuilder(codigoContexto: 999, subPathRelativeToRepository: "Despesas")]
        ReportDespesas = 'X',

		[Description(name: "Seguros")]
        [PathBuilder(codigoContexto: 999, subPathRelativeToRepository: "Seguros")]
        ReportSeguros = 'W',

		[Description(name: "Folha Presencas")]
        [PathBuilder(codigoContexto: 999, subPathRelativeToRepository: "FolhaPresencas")]
        FolhaPresencas = 'Q',

		[Description(name: "Folha Rosto")]
        [PathBuilder(codigoContexto: 999, subPathRelativeToRepository: "FolhaRosto")]
        FolhaRosto = 'U',

        /// <summary>
        /// The declarations made for one payer share code 998 with DeclaracaoIRS.
        /// </summary>
        [Description(name: "Declaração de Não Dívida")]
        [PathBuilder(codigoContexto: 998, subPathRelativeToRepository: "DeclaracaoNaoDivida")]
        DeclaracaoNaoDivida = 'L',

        [Description(name: "Declaração de Alienação")]
        [PathBuilder(codigoContexto: 998, subPathRelativeToRepository: "DeclaracaoAlienacao")]
        DeclaracaoAlienacao = 'O',

        [Description(name: "Contencioso contra Condomínio")]
        [PathBuilder(codigoContexto: 61, subPathRelativeToRepository: "Litigation")]
        Contencioso = 'P',

        /// <summary>
        /// 'z' is lowercase and distinct from ReportSaldosTerceiros's 'Z'; as ints they are 122 and
        /// 90, so these codes are case-sensitive.
        /// </summary>
        [Description(name: "Receita")]
        [PathBuilder(codigoContexto: 999, subPathRelativeToRepository: "Receita")]
        Receita = 'z'
    }
}
