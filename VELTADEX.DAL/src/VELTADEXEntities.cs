/*
 * Defines the Entity Framework context for the main database, built from an EDMX model rather than
 * Code First. It exposes one DbSet per mapped entity, helpers that set an entity's tracking state
 * directly, and wrappers that call stored procedures imported into the model. The state helpers
 * only mark entities; nothing reaches the database until SaveChanges runs. The explicit
 * IDbContext.Entry implementation routes the interface call to DbContext.Entry.
 */
namespace VELTADEX.DAL
{
    #region Namespace .NET
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.SqlClient;
    using System.Data.Entity.Core.Objects;

    #endregion

    using VELTADEX.UTL;
    using VELTADEX.UTL.Interfaces;


    public partial class VELTADEXEntities : DbContext, IGCIEntitiesContext
    {
        /// <summary>
        /// DbContext takes the argument as either a config name or a full connection string.
        /// VELTADEXEntitiesContext passes a full EF string with model metadata, which this
        /// database-first model needs.
        /// </summary>
        public VELTADEXEntities(string connectionStringName)
            : base(connectionStringName)
        {
        }

        /// <summary>
        /// Added makes the next SaveChanges insert the entity; an entity the context was not
        /// tracking is attached first.
        /// </summary>
        public void MarkAsCreated<TEntity>(TEntity entity) where TEntity : class
        {
            this.Entry(entity).State = EntityState.Added;
        }

        /// <summary>
        /// Deleted makes the next SaveChanges issue a delete for the entity's key; an entity not
        /// yet tracked is attached first.
        /// </summary>
        public void MarkAsDeleted<TEntity>(TEntity entity) where TEntity : class
        {
            this.Entry(entity).State = EntityState.Deleted;
        }

        /// <summary>
        /// Modified marks every property as changed, so the next update writes all columns, not
        /// just the ones that differ.
        /// </summary>
        public void MarkAsModified<TEntity>(TEntity entity) where TEntity : class
        {
            this.Entry(entity).State = EntityState.Modified;
        }
    }

    
    public partial class VELTADEXEntities
    {
        /// <summary>
        /// Reads the connection string named VELTADEXEntities from the application configuration.
        /// </summary>
        public VELTADEXEntities()
            : base("name=VELTADEXEntities")
        {
        }

        /// <summary>
        /// Throwing here makes the context refuse Code First. It works only when the connection
        /// string carries EDMX metadata, and in that case this method is not called.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// Each set is virtual, so a derived or test context can replace it. The entity-to-table
        /// mapping comes from the model metadata, not from these property names.
        /// </summary>
        public virtual DbSet<TAccao> TAccao { get; set; }
        public virtual DbSet<TAcessos> TAcessos { get; set; }
        public virtual DbSet<TActSeguro> TActSeguro { get; set; }
        public virtual DbSet<TAgenda> TAgenda { get; set; }
        public virtual DbSet<TAssembleia> TAssembleia { get; set; }
        public virtual DbSet<TAviso> TAviso { get; set; }
        public virtual DbSet<TBancos> TBancos { get; set; }
        public virtual DbSet<TCompanhia> TCompanhia { get; set; }
        public virtual DbSet<TContaCondom> TContaCondom { get; set; }
        public virtual DbSet<TContacto> TContacto { get; set; }
        public virtual DbSet<TContador> TContador { get; set; }
        public virtual DbSet<TContCond> TContCond { get; set; }
        public virtual DbSet<TCredito> TCredito { get; set; }
        public virtual DbSet<TDespesa> TDespesa { get; set; }
        public virtual DbSet<TEstadoContenc> TEstadoContenc { get; set; }
        public virtual DbSet<TFormasTratamento> TFormasTratamento { get; set; }
        public virtual DbSet<TFornecedor> TFornecedor { get; set; }
        public virtual DbSet<TFraccao> TFraccao { get; set; }
        public virtual DbSet<TLicenca> TLicenca { get; set; }
        public virtual DbSet<TLinhasDespesa> TLinhasDespesa { get; set; }
        public virtual DbSet<TLinhasRecibo> TLinhasRecibo { get; set; }
        public virtual DbSet<TOpcao> TOpcao { get; set; }
        public virtual DbSet<TOrcamento> TOrcamento { get; set; }
        public virtual DbSet<TOrcFraccao> TOrcFraccao { get; set; }
        public virtual DbSet<TorcFraccaoFR> TorcFraccaoFR { get; set; }
        public virtual DbSet<TOrcRubrica> TOrcRubrica { get; set; }
        public virtual DbSet<TOrcSegFrac> TOrcSegFrac { get; set; }
        public virtual DbSet<TOrcZona> TOrcZona { get; set; }
        public virtual DbSet<TPagador> TPagador { get; set; }
        public virtual DbSet<TPresenca> TPresenca { get; set; }
        public virtual DbSet<TProcessamento> TProcessamento { get; set; }
        public virtual DbSet<TProcurador> TProcurador { get; set; }
        public virtual DbSet<TRecibo> TRecibo { get; set; }
        public virtual DbSet<TRubrica> TRubrica { get; set; }
        public virtual DbSet<TSeguro> TSeguro { get; set; }
        public virtual DbSet<TSetup> TSetup { get; set; }
        public virtual DbSet<TSubRubrica> TSubRubrica { get; set; }
        public virtual DbSet<TTextos> TTextos { get; set; }
        public virtual DbSet<TTipo> TTipo { get; set; }
        public virtual DbSet<TTipoOcorrencia> TTipoOcorrencia { get; set; }
        public virtual DbSet<TToken> TToken { get; set; }
        public virtual DbSet<TUtilizador> TUtilizador { get; set; }
        public virtual DbSet<TZona> TZona { get; set; }
        public virtual DbSet<TConta> TConta { get; set; }
        public virtual DbSet<TInstituicoesCredito> TInstituicoesCredito { get; set; }
        public virtual DbSet<TMovimentos> TMovimentos { get; set; }
        public virtual DbSet<TMovimentosDocumentos> TMovimentosDocumentos { get; set; }
        public virtual DbSet<TTipoConta> TTipoConta { get; set; }
        public virtual DbSet<AlertaDB> Alertas { get; set; }
        public virtual DbSet<PagadoresCondominio> PagadoresCondominios { get; set; }
        public virtual DbSet<CobrancaConfig> CobrancasConfig { get; set; }
        public virtual DbSet<Documento> Documentos { get; set; }
        public virtual DbSet<DocumentoPendente> DocumentosPendentes { get; set; }
        public virtual DbSet<DocumentoExternoContextoNegocio> DocumentosExternosContextoNegocios { get; set; }
        public virtual DbSet<DocumentoExternoContextoNegocioTipo> DocumentosExternosContextoNegocioTipos { get; set; }
        public virtual DbSet<DocumentoExternoContextoPropriedade> DocumentosExternosContextoPropriedades { get; set; }
        public virtual DbSet<DocumentoExterno> DocumentosExternos { get; set; }

        public virtual DbSet<TCondominio> TCondominio { get; set; }
        public virtual DbSet<CobrancaEstado> CobrancaEstados { get; set; }
        public virtual DbSet<ContenciosoEstado> ContenciosoEstados { get; set; }
        public virtual DbSet<Processo> Processos { get; set; }
        public virtual DbSet<CobrancaPagadorEstado> CobrancaPagadoresEstados { get; set; }

        public virtual DbSet<TCondominioExt> TCondominiosExt { get; set; }

        public virtual DbSet<CondominioDAL> CondominioDALs { get; set; }

        public virtual DbSet<CondominioAta> CondominioAtas { get; set; }

        public virtual DbSet<AssembleiaDAL> AssembleiaDALs { get; set; }

        public virtual DbSet<TAssembleiaExt> TAssembleiasExt { get; set; }

        public virtual DbSet<FornecedorDAL> Fornecedores { get; set; }

        public virtual DbSet<FornecedorCondominioDAL> FornecedoresCondominios { get; set; }

        public virtual DbSet<AlertaEquipamentoDAL> AlertasEquipamentos { get; set; }
        public virtual DbSet<EquipamentoDAL> Equipamentos { get; set; }

        public virtual DbSet<EquipamentoContratoTipoDAL> EquipamentosContratosTipos { get; set; }

        public virtual DbSet<CobrancaValoresCalculo> CobrancaValoresCalculos { get; set; }
    }

    public partial class VELTADEXEntities
    {

        /// <summary>
        /// Runs the db_update_periodic function import, sending a null user as a typed null string
        /// parameter. Returns the int that ObjectContext.ExecuteFunction reports as the count of
        /// rows affected.
        /// </summary>
        public virtual int db_update_periodic(string user)
        {
            var userParameter = user != null ?
                new ObjectParameter("user", user) :
                new ObjectParameter("user", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("db_update_periodic", userParameter);
        }

        /// <summary>
        /// Rows come back as an ObjectResult, which streams from the reader and can be enumerated
        /// only once.
        /// </summary>
        public virtual ObjectResult<pr_CalculaCobrancas_Result> pr_CalculaCobrancas(string p_CodCondominio)
        {
            var p_CodCondominioParameter = p_CodCondominio != null ?
                new ObjectParameter("p_CodCondominio", p_CodCondominio) :
                new ObjectParameter("p_CodCondominio", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<pr_CalculaCobrancas_Result>("pr_CalculaCobrancas", p_CodCondominioParameter);
        }

        /// <summary>
        /// Each argument becomes an ObjectParameter, and a missing value is passed with only its
        /// type, so the procedure receives a typed null. For example, a null codPagador, a given
        /// codCondominio and a null data send the condominium code together with two nulls.
        /// </summary>
        public virtual ObjectResult<pr_CalculaContaCorrente_Result> pr_CalculaContaCorrente(Nullable<int> codPagador, string codCondominio, Nullable<System.DateTime> data)
        {
            var codPagadorParameter = codPagador.HasValue ?
                new ObjectParameter("codPagador", codPagador) :
                new ObjectParameter("codPagador", typeof(int));

            var codCondominioParameter = codCondominio != null ?
                new ObjectParameter("codCondominio", codCondominio) :
                new ObjectParameter("codCondominio", typeof(string));

            var dataParameter = data.HasValue ?
                new ObjectParameter("data", data) :
                new ObjectParameter("data", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<pr_CalculaContaCorrente_Result>("pr_CalculaContaCorrente", codPagadorParameter, codCondominioParameter, dataParameter);
        }

        /// <summary>
        /// Same null handling as the calls above, applied to the three solver filters.
        /// </summary>
        public virtual ObjectResult<pr_GetSolverVariables_Result> pr_GetSolverVariables(string p_CodCondominio, Nullable<int> p_CodPagador, Nullable<int> p_CodAssembleia)
        {
            var p_CodCondominioParameter = p_CodCondominio != null ?
                new ObjectParameter("p_CodCondominio", p_CodCondominio) :
                new ObjectParameter("p_CodCondominio", typeof(string));

            var p_CodPagadorParameter = p_CodPagador.HasValue ?
                new ObjectParameter("p_CodPagador", p_CodPagador) :
                new ObjectParameter("p_CodPagador", typeof(int));

            var p_CodAssembleiaParameter = p_CodAssembleia.HasValue ?
                new ObjectParameter("p_CodAssembleia", p_CodAssembleia) :
                new ObjectParameter("p_CodAssembleia", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<pr_GetSolverVariables_Result>("pr_GetSolverVariables", p_CodCondominioParameter, p_CodPagadorParameter, p_CodAssembleiaParameter);
        }

        /// <summary>
        /// Explicit interface member, so the interface's Entry call reaches DbContext.Entry without
        /// adding a second public method.
        /// </summary>
        DbEntityEntry<TEntity> IDbContext.Entry<TEntity>(TEntity entity) => Entry(entity);
    }
}
