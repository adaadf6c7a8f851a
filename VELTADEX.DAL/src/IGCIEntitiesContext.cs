/*
 * Declares the data-access contract that exposes Entity Framework 6 entity sets and four
 * database-function calls through one context object, so callers can depend on this interface
 * instead of a concrete context. Because it also extends IDisposable, each instance should be
 * disposed when its work is done, for example in a using block.
 */
using VELTADEX.UTL.Interfaces;
using System;
using System.Data.Entity;

namespace VELTADEX.DAL
{
    /// <summary>
    /// Combines the members of IDbContext with one DbSet per entity type and typed wrappers for
    /// database functions. Callers that need only a few tables still receive every set through this
    /// single type.
    /// </summary>
    public interface IGCIEntitiesContext : IDbContext, IDisposable
    {
        /// <summary>
        /// Each property is an EF6 DbSet. LINQ queries against it run in the database when they are
        /// enumerated, and Add or Remove only mark changes in the context until those changes are
        /// saved.
        /// </summary>
        DbSet<AlertaDB> Alertas { get; set; }
        DbSet<AlertaEquipamentoDAL> AlertasEquipamentos { get; set; }
        DbSet<AssembleiaDAL> AssembleiaDALs { get; set; }
        DbSet<CobrancaEstado> CobrancaEstados { get; set; }
        DbSet<CobrancaPagadorEstado> CobrancaPagadoresEstados { get; set; }
        DbSet<CobrancaConfig> CobrancasConfig { get; set; }
        DbSet<CobrancaValoresCalculo> CobrancaValoresCalculos { get; set; }
        DbSet<CondominioAta> CondominioAtas { get; set; }
        DbSet<CondominioDAL> CondominioDALs { get; set; }
        DbSet<ContenciosoEstado> ContenciosoEstados { get; set; }
        DbSet<Documento> Documentos { get; set; }
        DbSet<DocumentoExterno> DocumentosExternos { get; set; }
        DbSet<DocumentoExternoContextoNegocio> DocumentosExternosContextoNegocios { get; set; }
        DbSet<DocumentoExternoContextoNegocioTipo> DocumentosExternosContextoNegocioTipos { get; set; }
        DbSet<DocumentoExternoContextoPropriedade> DocumentosExternosContextoPropriedades { get; set; }
        DbSet<DocumentoPendente> DocumentosPendentes { get; set; }
        DbSet<EquipamentoDAL> Equipamentos { get; set; }
        DbSet<EquipamentoContratoTipoDAL> EquipamentosContratosTipos { get; set; }
        DbSet<FornecedorDAL> Fornecedores { get; set; }
        DbSet<FornecedorCondominioDAL> FornecedoresCondominios { get; set; }
        DbSet<PagadoresCondominio> PagadoresCondominios { get; set; }
        DbSet<Processo> Processos { get; set; }
        /// <summary>
        /// The sets from TAccao to TZona keep the T prefix of their entity types. Most property
        /// names repeat the type name exactly, but a few are pluralised, such as TAssembleiasExt
        /// and TCondominiosExt.
        /// </summary>
        DbSet<TAccao> TAccao { get; set; }
        DbSet<TAcessos> TAcessos { get; set; }
        DbSet<TActSeguro> TActSeguro { get; set; }
        DbSet<TAgenda> TAgenda { get; set; }
        DbSet<TAssembleia> TAssembleia { get; set; }
        DbSet<TAssembleiaExt> TAssembleiasExt { get; set; }
        DbSet<TAviso> TAviso { get; set; }
        DbSet<TBancos> TBancos { get; set; }
        DbSet<TCompanhia> TCompanhia { get; set; }
        DbSet<TCondominio> TCondominio { get; set; }
        DbSet<TCondominioExt> TCondominiosExt { get; set; }
        DbSet<TConta> TConta { get; set; }
        DbSet<TContaCondom> TContaCondom { get; set; }
        DbSet<TContacto> TContacto { get; set; }
        DbSet<TContador> TContador { get; set; }
        DbSet<TContCond> TContCond { get; set; }
        DbSet<TCredito> TCredito { get; set; }
        DbSet<TDespesa> TDespesa { get; set; }
        DbSet<TEstadoContenc> TEstadoContenc { get; set; }
        DbSet<TFormasTratamento> TFormasTratamento { get; set; }
        DbSet<TFornecedor> TFornecedor { get; set; }
        DbSet<TFraccao> TFraccao { get; set; }
        DbSet<TInstituicoesCredito> TInstituicoesCredito { get; set; }
        DbSet<TLicenca> TLicenca { get; set; }
        DbSet<TLinhasDespesa> TLinhasDespesa { get; set; }
        DbSet<TLinhasRecibo> TLinhasRecibo { get; set; }
        DbSet<TMovimentos> TMovimentos { get; set; }
        DbSet<TMovimentosDocumentos> TMovimentosDocumentos { get; set; }
        DbSet<TOpcao> TOpcao { get; set; }
        DbSet<TOrcamento> TOrcamento { get; set; }
        DbSet<TOrcFraccao> TOrcFraccao { get; set; }
        DbSet<TorcFraccaoFR> TorcFraccaoFR { get; set; }
        DbSet<TOrcRubrica> TOrcRubrica { get; set; }
        DbSet<TOrcSegFrac> TOrcSegFrac { get; set; }
        DbSet<TOrcZona> TOrcZona { get; set; }
        DbSet<TPagador> TPagador { get; set; }
        DbSet<TPresenca> TPresenca { get; set; }
        DbSet<TProcessamento> TProcessamento { get; set; }
        DbSet<TProcurador> TProcurador { get; set; }
        DbSet<TRecibo> TRecibo { get; set; }
        DbSet<TRubrica> TRubrica { get; set; }
        DbSet<TSeguro> TSeguro { get; set; }
        DbSet<TSetup> TSetup { get; set; }
        DbSet<TSubRubrica> TSubRubrica { get; set; }
        DbSet<TTextos> TTextos { get; set; }
        DbSet<TTipo> TTipo { get; set; }
        DbSet<TTipoConta> TTipoConta { get; set; }
        DbSet<TTipoOcorrencia> TTipoOcorrencia { get; set; }
        DbSet<TToken> TToken { get; set; }
        DbSet<TUtilizador> TUtilizador { get; set; }
        DbSet<TZona> TZona { get; set; }

        /// <summary>
        /// Unlike the three calls below, it returns a plain int rather than a result set.
        /// </summary>
        int db_update_periodic(string user);
        /// <summary>
        /// An ObjectResult reads rows from the database while it is enumerated and can be
        /// enumerated only once. Materialise it with ToList() before iterating it twice or handing
        /// it to several consumers.
        /// </summary>
        System.Data.Entity.Core.Objects.ObjectResult<pr_CalculaCobrancas_Result> pr_CalculaCobrancas(string p_CodCondominio);
        /// <summary>
        /// The int? and DateTime? parameters let callers pass no value for codPagador or data.
        /// codCondominio is a string, so it can also be null.
        /// </summary>
        System.Data.Entity.Core.Objects.ObjectResult<pr_CalculaContaCorrente_Result> pr_CalculaContaCorrente(
            int? codPagador, string codCondominio, DateTime? data);
        /// <summary>
        /// As with the other procedure calls, each filter can be left empty at the type level:
        /// p_CodPagador and p_CodAssembleia are nullable ints, and p_CodCondominio is a string.
        /// </summary>
        System.Data.Entity.Core.Objects.ObjectResult<pr_GetSolverVariables_Result> pr_GetSolverVariables(string p_CodCondominio, int? p_CodPagador, int? p_CodAssembleia);
    }
}
