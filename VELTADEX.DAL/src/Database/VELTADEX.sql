-- VELTADEX main database: the schema of the SQLite file that stands in for SQL Server (stubs/SqlServer).
-- Applied by the stand-in when the database file does not exist yet. Tables keep the names the models
-- map; schema dbo is dropped, the other schemas become prefixes (jobs.schedule -> jobs_schedule).
-- Required columns have defaults, as the raw INSERTs of the code name only some columns.

-- VELTADEXEntities (EDMX)
CREATE TABLE "Alertas" (
    "AlertaID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "NomeAlerta" nvarchar,
    "TipoAlerta" smallint NOT NULL DEFAULT 0,
    "SujeitoID" nvarchar,
    "TipoSujeito" smallint NOT NULL DEFAULT 0,
    "Acao" nvarchar,
    "Condicao" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "AlertasEquipamentos" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Descricao" nvarchar,
    "TipoAlerta" int NOT NULL DEFAULT 0,
    "TipoEquipamento" int NOT NULL DEFAULT 0,
    "IdCondominio" nvarchar,
    "Antecedencia" int,
    "Contacto" nvarchar,
    "Documento" nvarchar
);

-- DBCommander (raw SQL)
CREATE TABLE "audit_imports" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Result" nvarchar,
    "UserId" nvarchar,
    "MachineName" nvarchar,
    "StartDate" datetime,
    "ElapsedSeconds" real,
    "TimeoutSeconds" int
);

-- VELTADEXEntities (EDMX), VELTADEXCoreContext
CREATE TABLE "CobrancaPagadoresEstados" (
    "IDCobrancaPagadoresEstados" INTEGER PRIMARY KEY AUTOINCREMENT,
    "IDCobrancaEstado" int NOT NULL DEFAULT 0,
    "CodPagador" int NOT NULL DEFAULT 0,
    "CodCondominio" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "CobrancasConfig" (
    "CobrancasConfigID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar,
    "SujeitoID" nvarchar,
    "TipoSujeito" smallint NOT NULL DEFAULT 0,
    "DiasSemPagar" smallint NOT NULL DEFAULT 0,
    "Tratamento" tinyint NOT NULL DEFAULT 0,
    "Modelo" int
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "CobrancaValoresCalculos" (
    "CodPagador" int NOT NULL,
    "TipoPagador" smallint NOT NULL,
    "CodCondominio" nvarchar NOT NULL,
    "ValorMensal" decimal(19,4) NOT NULL DEFAULT 0,
    "Observacoes" nvarchar,
    PRIMARY KEY ("CodPagador", "TipoPagador", "CodCondominio")
);

-- VELTADEXEntities (EDMX), VELTADEXCoreContext
CREATE TABLE "config_CobrancaEstados" (
    "IDCobrancaEstado" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Descricao" nvarchar,
    "TextoAtas" nvarchar
);

-- VELTADEXEntities (EDMX), DocumentDbContext
CREATE TABLE "config_DocumentosExternosContextoNegocio" (
    "ContextoId" nvarchar NOT NULL,
    "Nome" nvarchar,
    PRIMARY KEY ("ContextoId")
);

-- VELTADEXEntities (EDMX), DocumentDbContext
CREATE TABLE "config_DocumentosExternosContextoNegocioTipo" (
    "ContextoId" nvarchar NOT NULL,
    "ContextoNegocio" nvarchar,
    "Nome" nvarchar,
    PRIMARY KEY ("ContextoId")
);

-- VELTADEXEntities (EDMX), DocumentDbContext
CREATE TABLE "config_DocumentosExternosContextoPropriedade" (
    "ContextoId" nvarchar NOT NULL,
    "Nome" nvarchar,
    PRIMARY KEY ("ContextoId")
);

-- UTLDbContext, ColdStorageDbContext
CREATE TABLE "config_settings" (
    "Key" nvarchar(128) NOT NULL,
    "Value" nvarchar,
    PRIMARY KEY ("Key")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "ContenciosoEstados" (
    "IDContenciosoEstado" nvarchar NOT NULL,
    "Descricao" nvarchar,
    PRIMARY KEY ("IDContenciosoEstado")
);

-- VELTADEXEntities (EDMX), DocumentDbContext
CREATE TABLE "doc_DocumentosExternos" (
    "DocumentoID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Localizacao" nvarchar,
    "Versao" int NOT NULL DEFAULT 0,
    "DataEntrada" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "Propriedade" nvarchar,
    "Tipo" nvarchar,
    "CodCondominio" nvarchar,
    "IDExterno" nvarchar,
    "IDProprietario" nvarchar,
    "DataDocumento" datetime,
    "CodPagador" int
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "Documentos" (
    "DocumentoID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "CodPagador" int,
    "CodProcurador" int,
    "Tipo" int NOT NULL DEFAULT 0,
    "SubTipo" nvarchar,
    "Versao" int NOT NULL DEFAULT 0,
    "DataEmissao" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "PDF" blob,
    "Path" nvarchar,
    "CodAssembleia" int,
    "Ata" smallint,
    "Registo" nvarchar,
    "ComunicadosDebitos" bit NOT NULL DEFAULT 0,
    "ParentID" int
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "DocumentosPendentes" (
    "PendenteID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Tipo" smallint NOT NULL DEFAULT 0,
    "DataEntrada" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "Estado" smallint NOT NULL DEFAULT 0,
    "DataEstado" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "FormaEnvio" smallint NOT NULL DEFAULT 0,
    "TextoPredefinido" int NOT NULL DEFAULT 0,
    "Condominio" nvarchar,
    "Pagador" int NOT NULL DEFAULT 0,
    "Divida" decimal(19,4) NOT NULL DEFAULT 0,
    "Local" nvarchar,
    "DataEmissao" datetime,
    "DocumentoGerado" int,
    "RegistoGerado" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "Equipamentos" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "TipoContrato" int NOT NULL DEFAULT 0,
    "IdCondominio" nvarchar,
    "IdFornecedor" int NOT NULL DEFAULT 0,
    "Nome" nvarchar,
    "Descricao" nvarchar,
    "DataInicioContrato" datetime,
    "DataVencimentoContrato" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "DuracaoContrato" int
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "EquipamentosContratosTipos" (
    "Id" INTEGER PRIMARY KEY,
    "Descricao" nvarchar,
    "DefaultAntecedenciaAlerta" int NOT NULL DEFAULT 0,
    "DefaultDuracao" int NOT NULL DEFAULT 0
);

-- VELTADEXCoreContext
CREATE TABLE "Expense" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CommonholdId" nvarchar,
    "ExpenseNumber" nvarchar,
    "DocumentNumber" nvarchar,
    "Invoice" bit NOT NULL DEFAULT 0,
    "SupplierId" int NOT NULL DEFAULT 0,
    "RubricId" int NOT NULL DEFAULT 0,
    "ExpenseDate" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "DueDate" datetime,
    "DocumentId" int,
    "Description" nvarchar,
    "PaymentAllocation" int NOT NULL DEFAULT 0,
    "Value" decimal(18,2) NOT NULL DEFAULT 0,
    "Settled" bit NOT NULL DEFAULT 0,
    "MovementCheckedBy" int,
    "MovementCheckedAt" datetime,
    "MovementChecked" bit NOT NULL DEFAULT 0,
    "CreatedBy" int NOT NULL DEFAULT 0,
    "CreatedAt" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "ModifiedBy" int,
    "ModifiedAt" datetime
);

-- VELTADEXCoreContext
CREATE TABLE "ExtraordinaryBudgetDistributions" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "ExtraordinaryBudgetId" int NOT NULL DEFAULT 0,
    "ZoneId" int NOT NULL DEFAULT 0,
    "UnitId" nvarchar,
    "Value" decimal(18,2) NOT NULL DEFAULT 0,
    "Date" datetime NOT NULL DEFAULT (datetime('now', 'localtime'))
);

-- VELTADEXCoreContext
CREATE TABLE "ExtraordinaryBudgets" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CommonholdId" nvarchar,
    "Description" nvarchar(100),
    "Value" decimal(18,2) NOT NULL DEFAULT 0,
    "Installments" int NOT NULL DEFAULT 0,
    "StartDate" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "DistributionType" int NOT NULL DEFAULT 0,
    "CreatedBy" int NOT NULL DEFAULT 0,
    "CreatedAt" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "ModifiedBy" int,
    "ModifiedAt" datetime
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "FornecedoresCondominios" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "IdFornecedor" int NOT NULL DEFAULT 0,
    "IdCondominio" nvarchar
);

-- UTLDbContext, ColdStorageDbContext
CREATE TABLE "jobs_schedule" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Type" nvarchar,
    "Description" nvarchar,
    "Priority" int NOT NULL DEFAULT 0,
    "MaxRetries" int NOT NULL DEFAULT 0,
    "Retries" int NOT NULL DEFAULT 0,
    "Completed" bit NOT NULL DEFAULT 0,
    "SerializedObject" nvarchar,
    "CreatedOn" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "CreatedBy" nvarchar,
    "ScheduledTo" datetime,
    "FirstSentOn" datetime,
    "LastSentOn" datetime
);

-- VELTADEXCoreContext
CREATE TABLE "LitigationAuditLog" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "LitigationId" nvarchar NOT NULL DEFAULT '',
    "Operation" nvarchar NOT NULL DEFAULT '',
    "CreatedAt" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "CreatedBy" int NOT NULL DEFAULT 0
);

-- VELTADEXCoreContext
CREATE TABLE "Litigations" (
    "Id" nvarchar(128) NOT NULL,
    "CommonholdId" nvarchar NOT NULL DEFAULT '',
    "LitigatorId" int NOT NULL DEFAULT 0,
    "Description" nvarchar NOT NULL DEFAULT '',
    "Value" decimal(18,2) NOT NULL DEFAULT 0,
    "StartDate" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "EndDate" datetime,
    "Documents" nvarchar,
    "Notes" nvarchar,
    "CreatedAt" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "CreatedBy" int NOT NULL DEFAULT 0,
    PRIMARY KEY ("Id")
);

-- VELTADEXCoreContext
CREATE TABLE "Litigators" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Name" nvarchar NOT NULL DEFAULT '',
    "Address" nvarchar,
    "PhoneNumber" nvarchar,
    "Email" nvarchar
);

-- VELTADEXCoreContext
CREATE TABLE "myUser" (
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "nome" nvarchar NOT NULL DEFAULT '',
    "utilizador" nvarchar NOT NULL DEFAULT '',
    "password" nvarchar NOT NULL DEFAULT '',
    "isAdmin" bit NOT NULL DEFAULT 0
);

-- VELTADEXEntities (EDMX), VELTADEXCoreContext, DocumentDbContext
CREATE TABLE "PagadoresCondominio" (
    "CodPagador" int NOT NULL,
    "TipoPagador" smallint NOT NULL DEFAULT 0,
    "CodCondominio" nvarchar NOT NULL,
    "CodFraccao" nvarchar NOT NULL,
    "DataInicio" datetime,
    "DataFim" datetime,
    PRIMARY KEY ("CodCondominio", "CodPagador", "CodFraccao")
);

-- VELTADEXCoreContext
CREATE TABLE "Payment" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "ExpenseId" int,
    "RevenueId" int,
    "Value" decimal(18,2),
    "MethodId" int,
    "DocumentId" int,
    "ServiceNumber" nvarchar,
    "PaymentDate" datetime,
    "CreatedBy" int NOT NULL DEFAULT 0,
    "CreatedAt" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "ModifiedBy" int,
    "ModifiedAt" datetime
);

-- VELTADEXCoreContext
CREATE TABLE "PaymentMethod" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Name" nvarchar,
    "ShortName" nvarchar,
    "CreatedBy" int NOT NULL DEFAULT 0,
    "CreatedAt" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "ModifiedBy" int,
    "ModifiedAt" datetime
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "Processos" (
    "ProcessoID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "CodPagador" int NOT NULL DEFAULT 0,
    "DataInicio" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "DataFim" datetime,
    "Estado" nvarchar,
    "DataInicioDivida" datetime,
    "DataFimDivida" datetime
);

-- VELTADEXCoreContext
CREATE TABLE "Revenue" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CommonholdId" nvarchar,
    "RevenueNumber" nvarchar,
    "DocumentNumber" nvarchar,
    "Invoice" bit NOT NULL DEFAULT 0,
    "SupplierId" int NOT NULL DEFAULT 0,
    "RubricId" int NOT NULL DEFAULT 0,
    "RevenueDate" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "DueDate" datetime,
    "DocumentId" int,
    "Description" nvarchar,
    "PaymentAllocation" int NOT NULL DEFAULT 0,
    "Value" decimal(18,2) NOT NULL DEFAULT 0,
    "Settled" bit NOT NULL DEFAULT 0,
    "MovementCheckedBy" int,
    "MovementCheckedAt" datetime,
    "MovementChecked" bit NOT NULL DEFAULT 0,
    "CreatedBy" int NOT NULL DEFAULT 0,
    "CreatedAt" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "ModifiedBy" int,
    "ModifiedAt" datetime
);

-- VELTADEXCoreContext
CREATE TABLE "Rubric" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Name" nvarchar,
    "IRS" int,
    "CreatedBy" int NOT NULL DEFAULT 0,
    "CreatedAt" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "ModifiedBy" int,
    "ModifiedAt" datetime
);

-- VELTADEXCoreContext
CREATE TABLE "SettlementAlertLogs" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "AlertId" int,
    "Date" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "Success" bit NOT NULL DEFAULT 0,
    "Message" nvarchar
);

-- VELTADEXCoreContext
CREATE TABLE "SettlementAlerts" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "HolderId" int NOT NULL DEFAULT 0,
    "Description" nvarchar,
    "Type" int NOT NULL DEFAULT 0,
    "CommonholdId" nvarchar(128),
    "Advancement" int NOT NULL DEFAULT 0,
    "Contact" nvarchar,
    "Document" nvarchar
);

-- VELTADEXCoreContext
CREATE TABLE "SettlementDetails" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "PaymentDate" datetime NOT NULL DEFAULT (datetime('now', 'localtime')),
    "Ammount" decimal(18,2) NOT NULL DEFAULT 0,
    "Order" int NOT NULL DEFAULT 0,
    "SettlementId" int NOT NULL DEFAULT 0 REFERENCES "Settlements" ("Id") ON DELETE CASCADE
);

-- VELTADEXCoreContext
CREATE TABLE "Settlements" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CommonholdId" nvarchar(128),
    "HolderId" int NOT NULL DEFAULT 0,
    "SettlementTypeId" int NOT NULL DEFAULT 0 REFERENCES "SettlementTypes" ("Id"),
    "Sum" decimal(18,2) NOT NULL DEFAULT 0,
    "PayDay" int NOT NULL DEFAULT 0,
    "Notes" nvarchar,
    "Document" nvarchar,
    "Status" int NOT NULL DEFAULT 0,
    "IncludesFutures" bit NOT NULL DEFAULT 0
);

-- VELTADEXCoreContext
CREATE TABLE "SettlementTypes" (
    "Id" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Description" nvarchar(100) UNIQUE
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TAccao" (
    "CodAccao" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Descricao" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TAcessos" (
    "CodUtilizador" nvarchar NOT NULL,
    "Menu" nvarchar NOT NULL,
    "Consultar" tinyint,
    "Alterar" tinyint,
    "Inserir" tinyint,
    "Eliminar" tinyint,
    PRIMARY KEY ("CodUtilizador", "Menu")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TActSeguro" (
    "CodActSeguro" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodSeguro" int NOT NULL DEFAULT 0,
    "DtInicio" datetime,
    "DtFim" datetime,
    "DtVencimento" datetime,
    "Obrigat" decimal(19,4),
    "Capital" decimal(19,4),
    "Premio" decimal(19,4),
    "Activo" bit
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TAgenda" (
    "CodAgenda" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Data" datetime,
    "Hora" nvarchar,
    "CodAccao" int,
    "CodCondominio" nvarchar,
    "CodGestor" nvarchar,
    "Obs" nvarchar,
    "TarefaConcluida" bit,
    "DataConclusao" datetime,
    "Recursiva" bit,
    "Ciclo" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TAssembleia" (
    "CodAssembleia" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "Data" datetime,
    "Morada" nvarchar,
    "Hora" nvarchar,
    "DataAlter" datetime,
    "HoraAlter" nvarchar,
    "Assunto" nvarchar,
    "Deliberacoes" nvarchar,
    "Ficheiro" nvarchar,
    "Obs" nvarchar,
    "Extraordinaria" bit,
    "TextoFinal" nvarchar,
    "DataFim" datetime,
    "HoraFim" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TAssembleiaExt" (
    "CodAssembleia" INTEGER PRIMARY KEY,
    "CodCondominio" nvarchar,
    "Ata" smallint NOT NULL DEFAULT 0,
    "DataInicio" datetime,
    "DataFim" datetime,
    "EnvioCTTAusentes" datetime,
    "AprovacaoContas" bit NOT NULL DEFAULT 0
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TAviso" (
    "CodAviso" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "NAviso" int,
    "Mes" nvarchar,
    "Ano" nvarchar,
    "DtEmissao" datetime,
    "CodFraccao" nvarchar,
    "CodZona" int,
    "DtVencimento" datetime,
    "CodPagador" int,
    "TipoProc" nvarchar,
    "CodProc" int,
    "Descricao" nvarchar,
    "Valor" decimal(19,4),
    "Debito" decimal(19,4),
    "CriadoPor" nvarchar,
    "CriadoEm" datetime,
    "AlteradoPor" nvarchar,
    "AlteradoEm" datetime
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TBancos" (
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Codigo" nvarchar,
    "Banco" nvarchar,
    "Sigla" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TCompanhia" (
    "CodCompanhia" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TCondominio" (
    "CodCondominio" nvarchar NOT NULL,
    "Nome" nvarchar,
    "NContribuinte" nvarchar,
    "Morada" nvarchar,
    "DtConstrucao" datetime,
    "DtAdmissao" datetime,
    "Exercicio" nvarchar,
    "NZonas" smallint,
    "NFraccoes" smallint,
    "Permilagem" decimal(19,4),
    "PermSeg" decimal(19,4),
    "CodGestor" nvarchar,
    "CodConstrutor" int,
    "Obs" nvarchar,
    "FR" nvarchar,
    "FRPerc" decimal(19,4),
    "Estado" nvarchar,
    "DiaEmisAviso" int,
    "DiaVenc" int,
    "PagOrcamento" nvarchar,
    "PagFR" nvarchar,
    "ArtigoMatricial" nvarchar,
    "VAlorMatricial" decimal(19,4),
    "DtPropHoriz" datetime,
    "CartorioNotarial" nvarchar,
    "Livro" nvarchar,
    "Folhas" nvarchar,
    "Financas" nvarchar,
    "DescPredial" nvarchar,
    "NLicencaHabitab" nvarchar,
    "DtLicencaHabitab" datetime,
    "CamaraLicencaHabitab" nvarchar,
    "NProcessoConstr" nvarchar,
    "NUltAviso" int,
    "NUltRecibo" int,
    "NUltCredito" int,
    "NFracSegur" int,
    "NUltDespesa" int,
    "TipoPenaliz" nvarchar,
    "DtPenasEmisVenc" nvarchar,
    "txJuroMora" decimal(19,4),
    "txJuroComp" decimal(19,4),
    "PenasPecVFixo" decimal(19,4),
    "PenasPecAnual" decimal(19,4),
    "PenasPecMes1" decimal(19,4),
    "PenasPecMes2" decimal(19,4),
    "PenasPecMes3" decimal(19,4),
    "PenasPecMes4" decimal(19,4),
    "PenasPecMes5" decimal(19,4),
    "PenasPecMes6" decimal(19,4),
    "PenasPecMes7" decimal(19,4),
    "PenasPecMes8" decimal(19,4),
    "PenasPecMes9" decimal(19,4),
    "PenasPecMes10" decimal(19,4),
    "PenasPecMes11" decimal(19,4),
    "PenasPecMes12" decimal(19,4),
    "NDiasAtraso" smallint,
    "IDCredor" nvarchar,
    "FormatoPS2" bit,
    "IdentificadorLocalEDP" nvarchar,
    "NumeroClienteSMAS" nvarchar,
    "ConservatoriaRegistoPredial" nvarchar,
    "FreguesiaRegistoPredial" nvarchar,
    "Sufixo" nvarchar,
    "Senha_Financas" nvarchar,
    "Latitude" nvarchar,
    "Longitude" nvarchar,
    PRIMARY KEY ("CodCondominio")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TCondominioExt" (
    "CodCondominio" nvarchar NOT NULL,
    "NomeacaoAta" smallint,
    "Regra500Ata" smallint,
    "Metadata" nvarchar,
    PRIMARY KEY ("CodCondominio")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TConta" (
    "CodConta" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Banco" nvarchar,
    "CodTipoConta" int,
    "Titular" nvarchar,
    "NIB" nvarchar,
    "DtAbertura" datetime,
    "Gestor" nvarchar,
    "Agencia" nvarchar,
    "Morada" nvarchar,
    "Telefones" nvarchar,
    "Obs" nvarchar,
    "Conta" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TContaCondom" (
    "CodContaCondom" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodConta" int,
    "CodCondominio" nvarchar,
    "ContaPrincipal" bit
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TContacto" (
    "CodContacto" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar,
    "CodTipo" int,
    "NContribuinte" nvarchar,
    "Morada" nvarchar,
    "Telefone" nvarchar,
    "Obs" nvarchar,
    "Email" nvarchar,
    "Email1" nvarchar,
    "Email2" nvarchar,
    "FormaTratamento" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TContador" (
    "CodCondominio" nvarchar NOT NULL,
    "NAviso" int,
    "NRecibo" int,
    "NCredito" int,
    "NDespesa" int,
    "NReceita" int,
    PRIMARY KEY ("CodCondominio")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TContCond" (
    "CodContacto" int NOT NULL,
    "CodCondominio" nvarchar NOT NULL,
    PRIMARY KEY ("CodContacto", "CodCondominio")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TCredito" (
    "CodCredito" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "CodFraccao" nvarchar,
    "Data" datetime,
    "NCredito" int,
    "NRecibo" int,
    "CodPagador" int,
    "Valor" decimal(19,4),
    "Credito" decimal(19,4),
    "TipoDoc" nvarchar,
    "Banco" nvarchar,
    "ContaBancaria" nvarchar,
    "NDocumento" nvarchar,
    "Descricao" nvarchar,
    "CriadoPor" nvarchar,
    "CriadoEm" datetime,
    "AlteradoPor" nvarchar,
    "AlteradoEm" datetime
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TDespesa" (
    "CodDespesa" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "NDespesa" int,
    "Exercicio" nvarchar,
    "CodRubrica" int,
    "CodSubRubrica" int,
    "CodFornecedor" int,
    "TipoProc" nvarchar,
    "CodProc" int,
    "DtDesp" datetime,
    "DtPag" datetime,
    "DtVenc" datetime,
    "Valor" decimal(19,4),
    "NDocumento" nvarchar,
    "FormPagam" nvarchar,
    "CodContaBancaria" int,
    "Descricao" nvarchar,
    "NDocPagam" nvarchar,
    "nidMovimento" int,
    "Orcamentada" bit,
    "Reparticao" nvarchar,
    "NReceita" int,
    "E" bit,
    "IRS" bit,
    "CriadoPor" nvarchar,
    "CriadoEm" datetime,
    "AlteradoPor" nvarchar,
    "AlteradoEm" datetime
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TEstadoContenc" (
    "CodEstadoContenc" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TFormasTratamento" (
    "ID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Descricao" nvarchar
);

-- VELTADEXEntities (EDMX), VELTADEXCoreContext
CREATE TABLE "TFornecedor" (
    "CodFornecedor" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar,
    "Morada" nvarchar,
    "NContribuinte" nvarchar,
    "Telefones" nvarchar,
    "Contacto" nvarchar,
    "Comissao" decimal(19,4),
    "Obs" nvarchar,
    "CodTipo" int,
    "Email" nvarchar,
    "Email1" nvarchar,
    "Email2" nvarchar,
    "FormaTratamento" nvarchar,
    "NIB" nvarchar,
    "Contactos" nvarchar,
    "FormasPagamento" nvarchar,
    "Estado" nvarchar
);

-- VELTADEXEntities (EDMX), VELTADEXCoreContext, DocumentDbContext
-- A unit without a landlord or tenant stores 0: the core model's Unit reads both as numbers.
CREATE TABLE "TFraccao" (
    "CodFraccao" nvarchar NOT NULL,
    "CodCondominio" nvarchar NOT NULL,
    "Nome" nvarchar,
    "CodZona" int,
    "CodProprietario" int NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    "CodInquilino" int NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    "CodCompanhia" int,
    "Permilagem" decimal(19,4),
    "QuotaOrc" decimal(19,4),
    "QuotaFR" decimal(19,4),
    "QuotaSeg" decimal(19,4),
    "ActualOrc" nvarchar,
    "ActualFR" nvarchar,
    "PercOrc_Prop" smallint,
    "PercSeg_Prop" smallint,
    "PercFR_Prop" smallint,
    "PercExtr_Prop" smallint,
    "Area" decimal(19,4),
    "NActas" tinyint,
    "NVotos" int,
    "CodEstadoContenc" int,
    "DtInicioContenc" datetime,
    "PagaSegColect" bit,
    "CapitalObrigat" decimal(19,4),
    "CapitalPagar" decimal(19,4),
    "CapitalIndivid" decimal(19,4),
    "NApolice" nvarchar,
    "DtExpiracao" datetime,
    "DtApresentSeg" nvarchar,
    "Obs" nvarchar,
    "ActualSeg" nvarchar,
    "PermilagemAux1" real,
    "PermilagemAux2" real,
    "PremioSeguroIndividual" real,
    PRIMARY KEY ("CodFraccao", "CodCondominio")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TInstituicoesCredito" (
    "Codigo" nvarchar NOT NULL,
    "Sigla" nvarchar,
    "Nome" nvarchar,
    "Identificacao" nvarchar,
    "DataUltimoEnvio" datetime,
    "UltimaSequencia" smallint,
    "UltimoFicheiro" nvarchar,
    PRIMARY KEY ("Codigo")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TLicenca" (
    "Nome" nvarchar NOT NULL,
    "Morada" nvarchar,
    "Telefone" nvarchar,
    "Fax" nvarchar,
    "NContribuinte" nvarchar,
    "CapSocial" nvarchar,
    "CRC" nvarchar,
    "Codigo" nvarchar,
    "Data" datetime,
    "Email" nvarchar,
    "DtGerec" datetime,
    "DtGebanc" datetime,
    "DtPenaliz" datetime,
    "Apegac" nvarchar,
    "CodigoPagamentos" nvarchar,
    "DataPagamentos" datetime,
    "GCMaisEmail" nvarchar,
    "GCMaisCentral" nvarchar,
    "GCMaisPagamentos" nvarchar,
    "dtExp" nvarchar,
    PRIMARY KEY ("Nome")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TLinhasDespesa" (
    "CodDespesa" int NOT NULL,
    "CodZona" int NOT NULL,
    "Valor" decimal(19,4),
    PRIMARY KEY ("CodDespesa", "CodZona")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TLinhasRecibo" (
    "CodRecibo" int NOT NULL,
    "CodDoc" int NOT NULL,
    "Valor" decimal(19,4),
    "TipoDoc" nvarchar,
    PRIMARY KEY ("CodRecibo", "CodDoc")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TMovimentos" (
    "nid" INTEGER PRIMARY KEY AUTOINCREMENT,
    "DataMov" datetime,
    "DataValor" datetime,
    "Valor" decimal(19,4),
    "nidRubrica" int,
    "nidConta" int,
    "Descricao" nvarchar,
    "Aplicacao" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TMovimentosDocumentos" (
    "NID" INTEGER PRIMARY KEY AUTOINCREMENT,
    "NIDMovimento" int,
    "NidDocumento" int,
    "TipoDoc" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TOpcao" (
    "Opcao" nvarchar,
    "Cod_Opcao" nvarchar NOT NULL,
    PRIMARY KEY ("Cod_Opcao")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TOrcamento" (
    "CodOrcamento" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "Periodo" nvarchar,
    "ValProp" decimal(19,4),
    "ValEquit" decimal(19,4),
    "ValFRProp" decimal(19,4),
    "ValFREquit" decimal(19,4),
    "DtInicio" datetime,
    "DtFim" datetime,
    "ValLancado" bit
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TOrcFraccao" (
    "CodOrcFraccao" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodOrcamento" int,
    "CodZona" int,
    "CodRubrica" int,
    "CodSubRubrica" int,
    "CodFraccao" nvarchar,
    "Valor" decimal(19,4)
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TorcFraccaoFR" (
    "CodOrcFraccaoFR" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodOrcamento" int,
    "CodZona" int,
    "CodFraccao" nvarchar,
    "Valor" decimal(19,4)
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TOrcRubrica" (
    "CodOrcRubrica" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodOrcamento" int,
    "CodZona" int,
    "CodRubrica" int,
    "CodSubRubrica" int,
    "Valor" decimal(19,4),
    "Pagamento" nvarchar,
    "Reparticao" nvarchar,
    "Comum" bit,
    "Obs" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TOrcSegFrac" (
    "CodCondominio" nvarchar NOT NULL,
    "CodFraccao" nvarchar NOT NULL,
    "CodActSeguro" int NOT NULL,
    "CodZona" int,
    "CodSeguro" int,
    "Capital" decimal(19,4),
    "Premio" decimal(19,4),
    PRIMARY KEY ("CodCondominio", "CodFraccao", "CodActSeguro")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TOrcZona" (
    "CodOrcZona" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodOrcamento" int,
    "CodZona" int,
    "MesesOrc" nvarchar,
    "MesesFR" nvarchar,
    "ValorFR" decimal(19,4),
    "PagamentoFR" nvarchar,
    "ReparticaoFR" nvarchar
);

-- VELTADEXEntities (EDMX), VELTADEXCoreContext, DocumentDbContext
CREATE TABLE "TPagador" (
    "CodPagador" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar,
    "Morada" nvarchar,
    "MoradaFact" nvarchar,
    "NContribuinte" nvarchar,
    "Telefones" nvarchar,
    "Obs" nvarchar,
    "CodProcurador" int,
    "LimiteCredito" decimal(19,4),
    "DtNascimento" datetime,
    "Profissao" nvarchar,
    "Email" nvarchar,
    "Banco" nvarchar,
    "NConta" nvarchar,
    "NIB" nvarchar,
    "CodTipo" int,
    "Referencia" nvarchar,
    "BIPagador" nvarchar,
    "Matriculas" nvarchar,
    "Email1" nvarchar,
    "Email2" nvarchar,
    "Conjuge" nvarchar,
    "BIConjuge" nvarchar,
    "DtNascimentoConjuge" datetime,
    "EstadoCivil" tinyint,
    "FormaTratamento" nvarchar,
    "NContribuinteConjuge" nvarchar,
    "GCMaisEmail" bit,
    "GCMaisCarta" bit,
    "TipoDoc" smallint
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TPresenca" (
    "CodAssembleia" int NOT NULL,
    "CodFraccao" nvarchar NOT NULL,
    "CodCondominio" nvarchar NOT NULL,
    PRIMARY KEY ("CodAssembleia", "CodFraccao", "CodCondominio")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TProcessamento" (
    "CodProcessamento" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Mes" int,
    "Ano" int,
    "Data" datetime,
    "CodCondominio" nvarchar,
    "Exercicio" nvarchar,
    "NProc" int,
    "TipoProc" nvarchar,
    "DataVenc" datetime,
    "Valor" decimal(19,4),
    "Descricao" nvarchar,
    "PluriAnual" bit
);

-- VELTADEXEntities (EDMX), VELTADEXCoreContext
CREATE TABLE "TProcurador" (
    "CodProcurador" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar,
    "Morada" nvarchar,
    "NContribuinte" nvarchar,
    "Telefones" nvarchar,
    "Obs" nvarchar,
    "Email" nvarchar,
    "Email1" nvarchar,
    "Email2" nvarchar,
    "FormaTratamento" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TRecibo" (
    "CodRecibo" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "NRecibo" int,
    "Data" datetime,
    "CodPagador" int,
    "Valor" decimal(19,4),
    "TipoDoc" nvarchar,
    "Banco" nvarchar,
    "ContaBancaria" nvarchar,
    "NDocumento" nvarchar,
    "TipoPagador" nvarchar,
    "CriadoPor" nvarchar,
    "CriadoEm" datetime,
    "AlteradoPor" nvarchar,
    "AlteradoEm" datetime
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TRubrica" (
    "CodRubrica" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar,
    "NOrdem" int,
    "DESPESA" bit,
    "RECEITA" bit,
    "IRS" bit
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TSeguro" (
    "CodSeguro" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "Activa" bit,
    "DtInicio" datetime,
    "DtFim" datetime,
    "CodCompanhia" int,
    "NApolice" nvarchar,
    "Pagamento" nvarchar,
    "Janeiro" bit,
    "Fevereiro" bit,
    "Marco" bit,
    "Abril" bit,
    "Maio" bit,
    "Junho" bit,
    "Julho" bit,
    "Agosto" bit,
    "Setembro" bit,
    "Outubro" bit,
    "Novembro" bit,
    "Dezembro" bit,
    "Obs" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TSetup" (
    "myID" INTEGER PRIMARY KEY,
    "FR" nvarchar,
    "FRPerc" decimal(19,4),
    "ConfIns" bit,
    "ConfAlt" bit,
    "ConfElim" bit,
    "ConfImp" bit,
    "ConfCanc" bit,
    "ConfExec" bit,
    "NViasAvisos" tinyint,
    "NViasRecibos" tinyint,
    "NViasCreditos" tinyint,
    "Vias" nvarchar,
    "Ordenacao" nvarchar,
    "DiaEmissao" tinyint,
    "DiasVenc" tinyint,
    "NomeDocDeb" nvarchar,
    "Contador" tinyint,
    "ContadorGerec" tinyint,
    "Versao" nvarchar,
    "AvisoAgenda" nvarchar,
    "CodGestorAviso" nvarchar,
    "AgruparAviso" bit,
    "Data1" datetime,
    "Data2" datetime,
    "MensOrc" nvarchar,
    "MensFR" nvarchar,
    "MensSeg" nvarchar,
    "CabCorresp" nvarchar,
    "CodTexto" int,
    "SeqDtAviso" bit,
    "SeqDtRecibo" bit,
    "Moeda" nvarchar,
    "ActDespMovConf" bit,
    "ContadorGebanc" tinyint,
    "TipoPenaliz" nvarchar,
    "DtPenasEmisVenc" nvarchar,
    "txJuroMora" decimal(19,4),
    "txJuroComp" decimal(19,4),
    "PenasPecVFixo" decimal(19,4),
    "PenasPecAnual" decimal(19,4),
    "PenasPecMes1" decimal(19,4),
    "PenasPecMes2" decimal(19,4),
    "PenasPecMes3" decimal(19,4),
    "PenasPecMes4" decimal(19,4),
    "PenasPecMes5" decimal(19,4),
    "PenasPecMes6" decimal(19,4),
    "PenasPecMes7" decimal(19,4),
    "PenasPecMes8" decimal(19,4),
    "PenasPecMes9" decimal(19,4),
    "PenasPecMes10" decimal(19,4),
    "PenasPecMes11" decimal(19,4),
    "PenasPecMes12" decimal(19,4),
    "NDiasAtraso" smallint,
    "PenRecAut" bit,
    "ContadorPenaliz" tinyint,
    "PermiteRecibosNegativos" bit,
    "DescricaoRecibos" nvarchar,
    "DescricaoReceitas" nvarchar,
    "Imprime" bit,
    "Local" nvarchar,
    "AppVer" nvarchar,
    "MudaSinal" bit,
    "AlinhaLogoEsq" bit,
    "IMPRIMEVALORDEBITO" bit,
    "RN" bit,
    "RC" bit,
    "RT" bit,
    "RM" bit,
    "RDD" bit,
    "RO" bit,
    "DN" bit,
    "DC" bit,
    "DT" bit,
    "DM" bit,
    "DDD" bit,
    "DO" bit,
    "NumeroUltimaAutorizacao" real,
    "EntidadeUnicre" nvarchar,
    "RodapeDocumentos" nvarchar,
    "AlertaSeguro" bit,
    "AlertaContencioso" bit,
    "AlertaActas" bit,
    "ContabilisticoBancario" bit,
    "SubEntidadeCTT" nvarchar,
    "RefClienteCTT" nvarchar,
    "AbrirGaveta" bit,
    "Impressora" nvarchar,
    "writeLogs" bit,
    "VersaoGCMais" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TSubRubrica" (
    "CodSubRubrica" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar,
    "CodRubrica" int
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TTextos" (
    "CodTexto" INTEGER PRIMARY KEY AUTOINCREMENT,
    "TipoTexto" nvarchar,
    "NomeTexto" nvarchar,
    "TextoInicial" nvarchar,
    "TextoFinal" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TTipo" (
    "CodTipo" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Descricao" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TTipoConta" (
    "CodTipoConta" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Nome" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TTipoOcorrencia" (
    "idTipoOcorrencia" INTEGER PRIMARY KEY AUTOINCREMENT,
    "Descricao" nvarchar
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TToken" (
    "Bloqueada" bit NOT NULL,
    PRIMARY KEY ("Bloqueada")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TUtilizador" (
    "CodUtilizador" nvarchar NOT NULL,
    "Nome" nvarchar,
    "Senha" nvarchar,
    "NivelUtilizador" tinyint,
    "PermiteGerarMovBancario" bit,
    "GCMais" bit,
    "Lingua" nvarchar,
    "Ativo" bit,
    "GecondOnline" bit,
    PRIMARY KEY ("CodUtilizador")
);

-- VELTADEXEntities (EDMX)
CREATE TABLE "TZona" (
    "CodZona" INTEGER PRIMARY KEY AUTOINCREMENT,
    "CodCondominio" nvarchar,
    "Nome" nvarchar,
    "NFraccoes" smallint,
    "Morada" nvarchar,
    "Permilagem" decimal(19,4),
    "PermSeg" decimal(19,4),
    "NFracSeg" smallint,
    "SaldoInicial" decimal(19,4),
    "SaldoInicialFR" decimal(19,4),
    "PermilagemAux1" real,
    "PermilagemAux2" real
);

-- Views: the models read these as tables; their rows come from the tables above, so what is entered
-- through one context is seen by the others (Commonholds, Assembleia and CondominioAtas are read by the
-- core and documents contexts; the *DALs views by VELTADEXEntities).
CREATE VIEW "CondominioDALs" AS
SELECT c."CodCondominio", c."Nome", c."NContribuinte", c."Morada", c."DtConstrucao", c."DtAdmissao", c."Exercicio", c."NZonas", c."NFraccoes", c."Permilagem", c."PermSeg", c."CodGestor", c."CodConstrutor", c."Obs", c."FR", c."FRPerc", c."Estado", c."DiaEmisAviso", c."DiaVenc", c."PagOrcamento", c."PagFR", c."ArtigoMatricial", c."VAlorMatricial", c."DtPropHoriz", c."CartorioNotarial", c."Livro", c."Folhas", c."Financas", c."DescPredial", c."NLicencaHabitab", c."DtLicencaHabitab", c."CamaraLicencaHabitab", c."NProcessoConstr", c."NUltAviso", c."NUltRecibo", c."NUltCredito", c."NFracSegur", c."NUltDespesa", c."TipoPenaliz", c."DtPenasEmisVenc", c."txJuroMora", c."txJuroComp", c."PenasPecVFixo", c."PenasPecAnual", c."PenasPecMes1", c."PenasPecMes2", c."PenasPecMes3", c."PenasPecMes4", c."PenasPecMes5", c."PenasPecMes6", c."PenasPecMes7", c."PenasPecMes8", c."PenasPecMes9", c."PenasPecMes10", c."PenasPecMes11", c."PenasPecMes12", c."NDiasAtraso", c."IDCredor", c."FormatoPS2", c."IdentificadorLocalEDP", c."NumeroClienteSMAS", c."ConservatoriaRegistoPredial", c."FreguesiaRegistoPredial", c."Sufixo", c."Senha_Financas", c."Latitude", c."Longitude",
    e."NomeacaoAta", e."Regra500Ata", e."Metadata"
FROM "TCondominio" c LEFT JOIN "TCondominioExt" e ON e."CodCondominio" = c."CodCondominio";

CREATE VIEW "CondominioAtas" AS
SELECT c."CodCondominio", c."Nome", c."NContribuinte", c."Morada", c."DtConstrucao", c."DtAdmissao", c."Exercicio", c."NZonas", c."NFraccoes", c."Permilagem", c."PermSeg", c."CodGestor", c."CodConstrutor", c."Obs", c."FR", c."FRPerc", c."Estado", c."DiaEmisAviso", c."DiaVenc", c."PagOrcamento", c."PagFR", c."ArtigoMatricial", c."VAlorMatricial", c."DtPropHoriz", c."CartorioNotarial", c."Livro", c."Folhas", c."Financas", c."DescPredial", c."NLicencaHabitab", c."DtLicencaHabitab", c."CamaraLicencaHabitab", c."NProcessoConstr", c."NUltAviso", c."NUltRecibo", c."NUltCredito", c."NFracSegur", c."NUltDespesa", c."TipoPenaliz", c."DtPenasEmisVenc", c."txJuroMora", c."txJuroComp", c."PenasPecVFixo", c."PenasPecAnual", c."PenasPecMes1", c."PenasPecMes2", c."PenasPecMes3", c."PenasPecMes4", c."PenasPecMes5", c."PenasPecMes6", c."PenasPecMes7", c."PenasPecMes8", c."PenasPecMes9", c."PenasPecMes10", c."PenasPecMes11", c."PenasPecMes12", c."NDiasAtraso", c."IDCredor", c."FormatoPS2", c."IdentificadorLocalEDP", c."NumeroClienteSMAS", c."ConservatoriaRegistoPredial", c."FreguesiaRegistoPredial", c."Sufixo", c."Senha_Financas", c."Latitude", c."Longitude",
    e."NomeacaoAta",
    (SELECT a."Data" FROM "TAssembleiaExt" x JOIN "TAssembleia" a ON a."CodAssembleia" = x."CodAssembleia" WHERE x."CodCondominio" = c."CodCondominio" AND x."Ata" = e."NomeacaoAta" ORDER BY x."CodAssembleia" LIMIT 1) AS "NomeacaoData",
    (SELECT x."CodAssembleia" FROM "TAssembleiaExt" x WHERE x."CodCondominio" = c."CodCondominio" AND x."Ata" = e."NomeacaoAta" ORDER BY x."CodAssembleia" LIMIT 1) AS "NomeacaoAssembleia",
    (SELECT x."EnvioCTTAusentes" FROM "TAssembleiaExt" x WHERE x."CodCondominio" = c."CodCondominio" AND x."Ata" = e."NomeacaoAta" ORDER BY x."CodAssembleia" LIMIT 1) AS "NomeacaoEnvioCTT",
    e."Regra500Ata",
    (SELECT a."Data" FROM "TAssembleiaExt" x JOIN "TAssembleia" a ON a."CodAssembleia" = x."CodAssembleia" WHERE x."CodCondominio" = c."CodCondominio" AND x."Ata" = e."Regra500Ata" ORDER BY x."CodAssembleia" LIMIT 1) AS "Regra500Data",
    (SELECT x."CodAssembleia" FROM "TAssembleiaExt" x WHERE x."CodCondominio" = c."CodCondominio" AND x."Ata" = e."Regra500Ata" ORDER BY x."CodAssembleia" LIMIT 1) AS "Regra500Assembleia",
    (SELECT x."EnvioCTTAusentes" FROM "TAssembleiaExt" x WHERE x."CodCondominio" = c."CodCondominio" AND x."Ata" = e."Regra500Ata" ORDER BY x."CodAssembleia" LIMIT 1) AS "Regra500EnvioCTT",
    c."CodCondominio" AS "Commonhold_Id"
FROM "TCondominio" c LEFT JOIN "TCondominioExt" e ON e."CodCondominio" = c."CodCondominio";

CREATE VIEW "AssembleiaDALs" AS
SELECT a."CodAssembleia", a."CodCondominio", a."Data", a."Morada", a."Hora", a."DataAlter", a."HoraAlter", a."Assunto", a."Deliberacoes", a."Ficheiro", a."Obs", a."Extraordinaria", a."TextoFinal", a."DataFim", a."HoraFim",
    e."Ata", e."DataInicio" AS "DataInicioExercicio", e."DataFim" AS "DataFimExercicio", e."EnvioCTTAusentes", e."AprovacaoContas"
FROM "TAssembleia" a LEFT JOIN "TAssembleiaExt" e ON e."CodAssembleia" = a."CodAssembleia";

-- Meetings with their minute (Entities.Meetings.Meeting).
CREATE VIEW "Assembleia" AS
SELECT a."CodAssembleia", a."CodCondominio", a."Data", a."Morada", a."Hora", a."DataAlter", a."HoraAlter", a."Assunto", a."Extraordinaria",
    CAST(e."Ata" AS TEXT) AS "Ata", e."DataInicio", e."DataFim", e."EnvioCTTAusentes"
FROM "TAssembleia" a JOIN "TAssembleiaExt" e ON e."CodAssembleia" = a."CodAssembleia";

-- Commonholds (Entities.Commonholds.Commonhold): TCondominio.Estado 1 active, 2 inactive, other under construction.
CREATE VIEW "Commonholds" AS
SELECT c."CodCondominio" AS "Id", c."Nome" AS "Name", c."Morada" AS "Address",
    CASE c."Estado" WHEN '1' THEN 2 WHEN '2' THEN 3 ELSE 1 END AS "Status", c."NContribuinte" AS "VATNumber", e."Metadata"
FROM "TCondominio" c LEFT JOIN "TCondominioExt" e ON e."CodCondominio" = c."CodCondominio";

CREATE VIEW "UnitCRUDs" AS
SELECT f."CodFraccao", f."Nome", f."CodCondominio", f."CodProprietario", l."Nome" AS "Landlord", f."CodInquilino", t."Nome" AS "Tenant", f."CodZona", f."CodCompanhia", f."Permilagem", f."QuotaOrc", f."QuotaFR", f."QuotaSeg", f."ActualOrc", f."ActualFR", f."PercOrc_Prop", f."PercSeg_Prop", f."PercFR_Prop", f."PercExtr_Prop", f."Area", f."NActas", f."NVotos", f."CodEstadoContenc", f."DtInicioContenc", f."PagaSegColect", f."CapitalObrigat", f."CapitalPagar", f."CapitalIndivid", f."NApolice", f."DtExpiracao", f."DtApresentSeg", f."Obs", f."ActualSeg", f."PermilagemAux1", f."PermilagemAux2", f."PremioSeguroIndividual", z."Nome" AS "Zones", s."Nome" AS "InsuranceCompany"
FROM "TFraccao" f
    LEFT JOIN "TPagador" l ON l."CodPagador" = f."CodProprietario" LEFT JOIN "TPagador" t ON t."CodPagador" = f."CodInquilino"
    LEFT JOIN "TZona" z ON z."CodZona" = f."CodZona" LEFT JOIN "TCompanhia" s ON s."CodCompanhia" = f."CodCompanhia";

-- Stored procedures and functions. SQLite has none: the stand-in runs a call's body from here with the
-- call's arguments in place of the parameters (stubs/SqlServer/TSql.cs).
CREATE TABLE "sqlserver_routines" (
    "Name" nvarchar(128) NOT NULL PRIMARY KEY,
    "Parameters" nvarchar(400),
    "Body" text NOT NULL
);

INSERT INTO "sqlserver_routines" ("Name", "Parameters", "Body") VALUES ('USER_VALIDATE_LOGIN', '@user,@pass',
'-- 0: rejected; 1: user; 2: administrator (myUser.isAdmin).
SELECT IFNULL((SELECT CASE WHEN u."isAdmin" = 1 THEN 2 ELSE 1 END FROM "myUser" u
               WHERE u."utilizador" = @user AND u."password" = @pass), 0)');

INSERT INTO "sqlserver_routines" ("Name", "Parameters", "Body") VALUES ('AUTHORIZATION_LIST', '@user',
'-- The permissions (EnumAuthority names) given to a user: the TAcessos menus it may use.
SELECT DISTINCT a."Menu" FROM "TAcessos" a WHERE a."CodUtilizador" = @user AND IFNULL(a."Consultar", 0) <> 0');

INSERT INTO "sqlserver_routines" ("Name", "Parameters", "Body") VALUES ('pr_reportDividas', '',
'-- Collections resolved: payers with a collection state or an open litigation process whose debt
-- (notices due by today still owed, less their unused credits) is settled.
WITH "Cobrancas" AS (
    SELECT "CodCondominio", "CodPagador" FROM "CobrancaPagadoresEstados"
    UNION
    SELECT "CodCondominio", "CodPagador" FROM "Processos" WHERE "DataFim" IS NULL
)
SELECT c."CodCondominio", tc."Nome" AS "NomeCondominio", c."CodPagador", tp."Nome" AS "NomePagador"
FROM "Cobrancas" c
    JOIN "TCondominio" tc ON tc."CodCondominio" = c."CodCondominio"
    JOIN "TPagador" tp ON tp."CodPagador" = c."CodPagador"
WHERE (SELECT IFNULL((SELECT SUM(a."Debito") FROM "TAviso" a WHERE a."CodCondominio" = c."CodCondominio" AND a."CodPagador" = c."CodPagador"
                AND a."DtVencimento" <= datetime(date(''now'', ''localtime''), ''+1 day'', ''-1 second'')), 0)
     - IFNULL((SELECT SUM(k."Credito") FROM "TCredito" k WHERE k."CodCondominio" = c."CodCondominio" AND k."CodPagador" = c."CodPagador"), 0)) <= 0
ORDER BY tc."Nome", tp."Nome"');

INSERT INTO "sqlserver_routines" ("Name", "Parameters", "Body") VALUES ('pr_CalculaContaCorrente', '@codPagador,@codCondominio,@data',
'-- Current account of a payer in a condominium up to a date: notices (debits), receipts and the
-- credits not born of a receipt (credits), in date order with the running balance.
WITH "Movimentos" AS (
    SELECT a."CodFraccao", IFNULL(a."Valor", 0) AS "Valor", ''Aviso'' AS "TipoDocumento", a."NAviso" AS "CodigoDocumento",
        NULL AS "TipoDocumentoRelacao", 0 AS "CodigoDocumentoRelacao", a."DtEmissao" AS "DataDocumento", a."Descricao", 0 AS "Ordem", a."CodAviso" AS "Codigo"
    FROM "TAviso" a
    WHERE a."CodCondominio" = @codCondominio AND (@codPagador IS NULL OR a."CodPagador" = @codPagador) AND (@data IS NULL OR a."DtEmissao" <= @data)
    UNION ALL
    SELECT (SELECT a."CodFraccao" FROM "TLinhasRecibo" l JOIN "TAviso" a ON a."CodAviso" = l."CodDoc" WHERE l."CodRecibo" = r."CodRecibo" ORDER BY a."NAviso" LIMIT 1),
        -IFNULL(r."Valor", 0), ''Recibo'', r."NRecibo",
        ''Aviso'', IFNULL((SELECT a."NAviso" FROM "TLinhasRecibo" l JOIN "TAviso" a ON a."CodAviso" = l."CodDoc" WHERE l."CodRecibo" = r."CodRecibo" ORDER BY a."NAviso" LIMIT 1), 0),
        r."Data", IFNULL(r."TipoDoc", ''Pagamento''), 1, r."CodRecibo"
    FROM "TRecibo" r
    WHERE r."CodCondominio" = @codCondominio AND (@codPagador IS NULL OR r."CodPagador" = @codPagador) AND (@data IS NULL OR r."Data" <= @data)
    UNION ALL
    SELECT k."CodFraccao", -IFNULL(k."Valor", 0), ''Crédito'', k."NCredito", NULL, 0, k."Data", k."Descricao", 2, k."CodCredito"
    FROM "TCredito" k
    WHERE k."NRecibo" IS NULL AND k."CodCondominio" = @codCondominio AND (@codPagador IS NULL OR k."CodPagador" = @codPagador) AND (@data IS NULL OR k."Data" <= @data)
)
SELECT ROW_NUMBER() OVER "Cronologia" AS "ID", m."CodFraccao", f."Nome", m."Valor", m."TipoDocumento", m."CodigoDocumento",
    m."TipoDocumentoRelacao", m."CodigoDocumentoRelacao", m."DataDocumento", m."Descricao",
    SUM(m."Valor") OVER ("Cronologia" ROWS UNBOUNDED PRECEDING) AS "Saldo"
FROM "Movimentos" m
    LEFT JOIN "TFraccao" f ON f."CodFraccao" = m."CodFraccao" AND f."CodCondominio" = @codCondominio
WINDOW "Cronologia" AS (ORDER BY m."DataDocumento", m."Ordem", m."Codigo")
ORDER BY "ID"');

INSERT INTO "sqlserver_routines" ("Name", "Parameters", "Body") VALUES ('pr_CalculaCobrancas', '@p_CodCondominio',
'-- Collection overview of a condominium: each payer in debt (notices due by today still owed, less
-- unused credits), since when and how many months, payments and collection letters of the last 12
-- months, agreements with falling-due notices, the collection state, and the suggested treatment:
-- of the collection rules (CobrancasConfig) for the payer, else the condominium, else the default
-- (one per treatment), the one with the most days without paying that the debt has reached.
WITH "Dividas" AS (
    SELECT a."CodPagador",
        SUM(IFNULL(a."Debito", 0)) AS "Debito",
        MIN(CASE WHEN a."Debito" > 0 THEN a."DtVencimento" END) AS "DataInicioDivida"
    FROM "TAviso" a
    WHERE a."CodCondominio" = @p_CodCondominio AND a."CodPagador" IS NOT NULL
        AND a."DtVencimento" <= datetime(date(''now'', ''localtime''), ''+1 day'', ''-1 second'')
    GROUP BY a."CodPagador"
),
"Saldos" AS (
    SELECT d."CodPagador", d."DataInicioDivida",
        d."Debito" - IFNULL((SELECT SUM(k."Credito") FROM "TCredito" k WHERE k."CodCondominio" = @p_CodCondominio AND k."CodPagador" = d."CodPagador"), 0) AS "ValorDivida",
        CAST(julianday(date(''now'', ''localtime'')) - julianday(date(d."DataInicioDivida")) AS INTEGER) AS "Dias"
    FROM "Dividas" d
),
"Regras" AS (
    SELECT s."CodPagador", r."Tratamento", r."DiasSemPagar", r."Modelo",
        ROW_NUMBER() OVER (PARTITION BY s."CodPagador", r."Tratamento" ORDER BY r."TipoSujeito" DESC) AS "N"
    FROM "Saldos" s JOIN "CobrancasConfig" r
        ON r."TipoSujeito" = 0 OR (r."TipoSujeito" = 1 AND r."SujeitoID" = @p_CodCondominio) OR (r."TipoSujeito" = 2 AND r."SujeitoID" = CAST(s."CodPagador" AS TEXT))
),
"Sugestoes" AS (
    SELECT s."CodPagador", r."Tratamento", r."Modelo",
        ROW_NUMBER() OVER (PARTITION BY s."CodPagador" ORDER BY r."DiasSemPagar" DESC, r."Tratamento" DESC) AS "N"
    FROM "Saldos" s JOIN "Regras" r ON r."CodPagador" = s."CodPagador" AND r."N" = 1 AND r."DiasSemPagar" <= s."Dias"
)
SELECT s."ValorDivida", tc."CodCondominio", tc."Nome" AS "NomeCondominio", s."CodPagador", tp."Nome" AS "NomePagador",
    (SELECT MIN(pc."TipoPagador") FROM "PagadoresCondominio" pc WHERE pc."CodCondominio" = @p_CodCondominio AND pc."CodPagador" = s."CodPagador") AS "TipoPagador",
    s."DataInicioDivida",
    (CAST(strftime(''%Y'', ''now'', ''localtime'') AS INTEGER) - CAST(strftime(''%Y'', s."DataInicioDivida") AS INTEGER)) * 12
        + CAST(strftime(''%m'', ''now'', ''localtime'') AS INTEGER) - CAST(strftime(''%m'', s."DataInicioDivida") AS INTEGER) AS "MesesEmAtraso",
    CASE WHEN EXISTS (SELECT 1 FROM "Settlements" st WHERE st."CommonholdId" = @p_CodCondominio AND st."HolderId" = s."CodPagador"
        AND st."Status" = 1 AND st."IncludesFutures" = 1) THEN 1 ELSE 0 END AS "IncluiVincendas",
    (SELECT COUNT(*) FROM "TRecibo" r WHERE r."CodCondominio" = @p_CodCondominio AND r."CodPagador" = s."CodPagador"
        AND r."Data" >= datetime(''now'', ''localtime'', ''-12 months'')) AS "RecibosUltimos12Meses",
    (SELECT COUNT(*) FROM "Documentos" d WHERE d."CodCondominio" = @p_CodCondominio AND d."CodPagador" = s."CodPagador"
        AND d."ComunicadosDebitos" = 1 AND d."DataEmissao" >= datetime(''now'', ''localtime'', ''-12 months'')) AS "DocumentosCobrancaUltimos12Meses",
    (SELECT MAX(r."Data") FROM "TRecibo" r WHERE r."CodCondominio" = @p_CodCondominio AND r."CodPagador" = s."CodPagador") AS "UltimoPagamento",
    (SELECT MAX(d."DataEmissao") FROM "Documentos" d WHERE d."CodCondominio" = @p_CodCondominio AND d."CodPagador" = s."CodPagador"
        AND d."ComunicadosDebitos" = 1) AS "UltimoDocumentoCobranca",
    IFNULL(sg."Tratamento", 0) AS "Sugestao", sg."Modelo",
    ce."IDCobrancaEstado", ce."Descricao" AS "CobrancaEstadoDescricao"
FROM "Saldos" s
    JOIN "TCondominio" tc ON tc."CodCondominio" = @p_CodCondominio
    LEFT JOIN "TPagador" tp ON tp."CodPagador" = s."CodPagador"
    LEFT JOIN "Sugestoes" sg ON sg."CodPagador" = s."CodPagador" AND sg."N" = 1
    LEFT JOIN "config_CobrancaEstados" ce ON ce."IDCobrancaEstado" = (SELECT e."IDCobrancaEstado" FROM "CobrancaPagadoresEstados" e
        WHERE e."CodCondominio" = @p_CodCondominio AND e."CodPagador" = s."CodPagador" ORDER BY e."IDCobrancaPagadoresEstados" DESC LIMIT 1)
WHERE s."ValorDivida" > 0
ORDER BY s."ValorDivida" DESC');

INSERT INTO "sqlserver_routines" ("Name", "Parameters", "Body") VALUES ('pr_GetSolverVariables', '@p_CodCondominio,@p_CodPagador,@p_CodAssembleia',
'-- The values of a document''s variables: the condominium (with its special minutes), the payer
-- (with attorney) and the meeting (with the payer''s presence), each left empty when not given.
SELECT IFNULL((SELECT MIN(pc."TipoPagador") FROM "PagadoresCondominio" pc WHERE pc."CodCondominio" = @p_CodCondominio AND pc."CodPagador" = @p_CodPagador), 0) AS "TipoPagador",
    CASE WHEN EXISTS (SELECT 1 FROM "TPresenca" tp JOIN "PagadoresCondominio" pc ON pc."CodCondominio" = tp."CodCondominio" AND pc."CodFraccao" = tp."CodFraccao" WHERE tp."CodAssembleia" = @p_CodAssembleia AND tp."CodCondominio" = @p_CodCondominio AND pc."CodPagador" = @p_CodPagador) THEN 1 ELSE 0 END AS "Presente",
    ca."NomeacaoAta",
    ca."NomeacaoAssembleia",
    ca."NomeacaoData",
    ca."NomeacaoEnvioCTT" AS "NomeacaoEnvioCTTAusentes",
    ca."Regra500Ata",
    ca."Regra500Assembleia",
    ca."Regra500Data",
    ca."Regra500EnvioCTT" AS "Regra500EnvioCTTAusentes",
    @p_CodCondominio AS "CodCondominio",
    c."Nome" AS "CondominioNome",
    c."NContribuinte" AS "CondominioContribuinte",
    c."Morada" AS "CondominioMorada",
    c."DtConstrucao",
    c."DtAdmissao",
    c."Exercicio",
    IFNULL(c."NZonas", 0) AS "NZonas",
    IFNULL(c."NFraccoes", 0) AS "NFraccoes",
    IFNULL(c."Permilagem", 0) AS "Permilagem",
    IFNULL(c."PermSeg", 0) AS "PermSeg",
    c."CodGestor",
    IFNULL(c."CodConstrutor", 0) AS "CodConstrutor",
    c."Obs" AS "CondominioObs",
    c."FR",
    IFNULL(c."FRPerc", 0) AS "FRPerc",
    c."Estado",
    IFNULL(c."DiaEmisAviso", 0) AS "DiaEmisAviso",
    IFNULL(c."DiaVenc", 0) AS "DiaVenc",
    c."PagOrcamento",
    c."PagFR",
    c."ArtigoMatricial",
    IFNULL(c."VAlorMatricial", 0) AS "VAlorMatricial",
    c."DtPropHoriz",
    c."CartorioNotarial",
    c."Livro",
    c."Folhas",
    c."Financas",
    c."DescPredial",
    c."NLicencaHabitab",
    c."DtLicencaHabitab",
    c."CamaraLicencaHabitab",
    c."NProcessoConstr",
    IFNULL(c."NUltAviso", 0) AS "NUltAviso",
    IFNULL(c."NUltRecibo", 0) AS "NUltRecibo",
    IFNULL(c."NUltCredito", 0) AS "NUltCredito",
    IFNULL(c."NFracSegur", 0) AS "NFracSegur",
    IFNULL(c."NUltDespesa", 0) AS "NUltDespesa",
    c."TipoPenaliz",
    c."DtPenasEmisVenc",
    IFNULL(c."txJuroMora", 0) AS "txJuroMora",
    IFNULL(c."txJuroComp", 0) AS "txJuroComp",
    IFNULL(c."PenasPecVFixo", 0) AS "PenasPecVFixo",
    IFNULL(c."PenasPecAnual", 0) AS "PenasPecAnual",
    IFNULL(c."PenasPecMes1", 0) AS "PenasPecMes1",
    IFNULL(c."PenasPecMes2", 0) AS "PenasPecMes2",
    IFNULL(c."PenasPecMes3", 0) AS "PenasPecMes3",
    IFNULL(c."PenasPecMes4", 0) AS "PenasPecMes4",
    IFNULL(c."PenasPecMes5", 0) AS "PenasPecMes5",
    IFNULL(c."PenasPecMes6", 0) AS "PenasPecMes6",
    IFNULL(c."PenasPecMes7", 0) AS "PenasPecMes7",
    IFNULL(c."PenasPecMes8", 0) AS "PenasPecMes8",
    IFNULL(c."PenasPecMes9", 0) AS "PenasPecMes9",
    IFNULL(c."PenasPecMes10", 0) AS "PenasPecMes10",
    IFNULL(c."PenasPecMes11", 0) AS "PenasPecMes11",
    IFNULL(c."PenasPecMes12", 0) AS "PenasPecMes12",
    IFNULL(c."NDiasAtraso", 0) AS "NDiasAtraso",
    c."IDCredor",
    IFNULL(c."FormatoPS2", 0) AS "FormatoPS2",
    c."IdentificadorLocalEDP",
    c."NumeroClienteSMAS",
    c."ConservatoriaRegistoPredial",
    c."FreguesiaRegistoPredial",
    c."Sufixo",
    c."Senha_Financas",
    c."Latitude",
    c."Longitude",
    IFNULL(@p_CodPagador, 0) AS "CodPagador",
    p."Nome" AS "PagadorNome",
    p."Morada" AS "PagadorMorada",
    p."MoradaFact",
    p."NContribuinte" AS "PagadorContribuinte",
    p."Telefones",
    p."Obs" AS "PagadorObs",
    p."CodProcurador",
    pr."Nome" AS "ProcuradorNome",
    pr."Morada" AS "ProcuradorMorada",
    IFNULL(p."LimiteCredito", 0) AS "LimiteCredito",
    p."DtNascimento",
    p."Profissao",
    p."Email",
    p."Banco",
    p."NConta",
    p."NIB",
    IFNULL(p."CodTipo", 0) AS "CodTipo",
    p."Referencia",
    p."BIPagador",
    p."Matriculas",
    p."Email1",
    p."Email2",
    IFNULL(p."Conjuge", '''') AS "Conjuge",
    IFNULL(p."BIConjuge", '''') AS "BIConjuge",
    p."DtNascimentoConjuge",
    IFNULL(p."EstadoCivil", 0) AS "EstadoCivil",
    p."FormaTratamento",
    IFNULL(p."NContribuinteConjuge", '''') AS "NContribuinteConjuge",
    IFNULL(p."GCMaisEmail", 0) AS "GCMaisEmail",
    IFNULL(p."GCMaisCarta", 0) AS "GCMaisCarta",
    IFNULL(p."TipoDoc", 0) AS "TipoDoc",
    IFNULL(@p_CodAssembleia, 0) AS "CodAssembleia",
    a."Data",
    a."Morada" AS "AssembleiaMorada",
    a."Hora",
    a."DataAlter",
    a."HoraAlter",
    a."Assunto",
    a."Deliberacoes",
    a."Ficheiro",
    a."Obs" AS "AssembleiaObs",
    IFNULL(a."Extraordinaria", 0) AS "Extraordinaria",
    a."TextoFinal",
    a."DataFim",
    a."HoraFim"
FROM (SELECT 1) x
    LEFT JOIN "TCondominio" c ON c."CodCondominio" = @p_CodCondominio
    LEFT JOIN "CondominioAtas" ca ON ca."CodCondominio" = @p_CodCondominio
    LEFT JOIN "TPagador" p ON p."CodPagador" = @p_CodPagador
    LEFT JOIN "TProcurador" pr ON pr."CodProcurador" = p."CodProcurador"
    LEFT JOIN "TAssembleia" a ON a."CodAssembleia" = @p_CodAssembleia');

-- The first login of the office program: admin / admin (an administrator).
INSERT INTO "myUser" ("nome", "utilizador", "password", "isAdmin") VALUES ('Administrador', 'admin', 'admin', 1);

-- ==== Documents (VELTADEX.Documents): the settings and reference rows of DocumentDbContext ====
-- Generated documents and the external-document repository live under the program's folder (a
-- relative path is taken from it).
INSERT INTO "config_settings" ("Key", "Value") VALUES ('ReportOutputPath', 'Output');
INSERT INTO "config_settings" ("Key", "Value") VALUES ('DocumentosExternosRootPath', 'Documentos');
-- File names of the documents made with the older document types (PathBuilder.GenerateFileName).
INSERT INTO "config_settings" ("Key", "Value") VALUES ('File_Template_Minutas Ata', 'MinutaAta_{0} {1}.docx');
INSERT INTO "config_settings" ("Key", "Value") VALUES ('File_Template_Minutas JP', 'Minuta_{0}.docx');
INSERT INTO "config_settings" ("Key", "Value") VALUES ('File_Template_DeclaracaoIRS', 'DeclaracaoIRS_{0} {1}.docx');
INSERT INTO "config_settings" ("Key", "Value") VALUES ('File_Template_SaldosTerceiros', 'SaldosTerceiros_{0} {1}.docx');
INSERT INTO "config_settings" ("Key", "Value") VALUES ('File_Template_DividasCondominos', 'DividasCondominos_{0} {1}.docx');
INSERT INTO "config_settings" ("Key", "Value") VALUES ('File_Template_Despesas', 'Despesas_{0} {1}.docx');
INSERT INTO "config_settings" ("Key", "Value") VALUES ('File_Template_FolhaPresencas', 'FolhaPresencas_{0} {1}.docx');
INSERT INTO "config_settings" ("Key", "Value") VALUES ('File_Template_FolhaRosto', 'FolhaRosto_{0} {1}.docx');
-- The business areas, owners and types of the external documents (DocumentContext*.cs).
INSERT INTO "config_DocumentosExternosContextoNegocio" ("ContextoId", "Nome") VALUES ('D', 'Descritivos'), ('S', 'Contenciosos'), ('O', 'Operativos'), ('P', 'Pessoais');
INSERT INTO "config_DocumentosExternosContextoPropriedade" ("ContextoId", "Nome") VALUES ('C', 'Condominio'), ('P', 'Pagador'), ('F', 'Fracção'), ('A', 'Assembleia'), ('X', 'Processo'), ('L', 'Litigação');
INSERT INTO "config_DocumentosExternosContextoNegocioTipo" ("ContextoId", "ContextoNegocio", "Nome") VALUES
    ('A', 'O', 'Ata'), ('B', 'P', 'BI'), ('C', 'O', 'Registo Colectivo de Convocatória'), ('D', 'D', 'Certidão'),
    ('E', 'D', 'Registo Predial'), ('F', 'O', 'Relatório de Ata'), ('G', 'O', 'Declaração de IRS'), ('H', 'D', 'Regulamento'),
    ('I', 'P', 'NIB'), ('J', 'O', 'Acordo'), ('K', 'D', 'Projeto'), ('L', 'O', 'Declaração de Não Dívida'),
    ('M', 'S', 'Minuta JP'), ('N', 'P', 'Contribuinte'), ('O', 'O', 'Declaração de Alienação'), ('P', 'S', 'Contencioso contra Condomínio'),
    ('Q', 'D', 'Folha Presencas'), ('R', 'O', 'Registo Colectivo de Ausentes'), ('T', 'O', 'Minuta Ata'), ('U', 'D', 'Folha Rosto'),
    ('V', 'O', 'Aviso Recepção'), ('W', 'D', 'Seguros'), ('X', 'D', 'Despesas'), ('Y', 'D', 'Dívidas Frações'),
    ('Z', 'D', 'Saldos a Terceiros'), ('a', 'D', 'Despesa'), ('z', 'D', 'Receita');
-- ==== end of Documents (VELTADEX.Documents) ====
