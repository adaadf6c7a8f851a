/*
 * Builds relative storage paths for external documents under a repository root, and supplies file
 * helpers for copying, deleting, versioning and making documents from templates. A builder
 * instance keeps an ordered list of path parts that starts with the root; Append and
 * AppendOrReplace add or replace parts keyed by the nested context classes, whose numeric values
 * identify each level and whose GetName overloads give folder names. BuildPath turns the part keys
 * plus the document type's ID into a dotted chain and returns a path only when that chain exactly
 * equals one entry of the Orders whitelist. The root folder is resolved from settings once and
 * cached for the process, and file-name formats are read from the database once into a static
 * list. Create, Delete, BuildPath and the template methods log failures and return false, an empty
 * string or ":" instead of throwing.
 */
using System;
using System.IO;
using System.Linq;
using Serilog;
using System.Reflection;
using System.Collections.Generic;
using VELTADEX.DTO;
using VELTADEX.UTL;
using VELTADEX.UTL.Models;

namespace VELTADEX.Documents
{
    public class PathBuilder
    {
        #region [BASES CONTEXTUAIS]

        /// <summary>
        /// Base of every path context: InternalValue both identifies a part when
        /// InternalAppendOrReplace looks for an existing one and, through ToString, is that part's
        /// segment in the dotted chain BuildPath compares with Orders. The static GetName here is
        /// the last fallback of the derived GetName overloads.
        /// </summary>
        internal abstract class Context
        {
            protected internal int InternalValue { get; set; }
            public static string GetName(Context value) { return string.Empty; }
            protected Context(int internalValue) { InternalValue = internalValue; }
            public override string ToString() { return InternalValue.ToString(); }
        }

        #region [SISTEMA]

        /// <summary>
        /// GetName compares by reference, so only the static Digitalizacoes instance gets its
        /// folder name; any other PathContext falls through to Context.GetName.
        /// </summary>
        internal class PathContext : Context
        {
            public static readonly PathContext Digitalizacoes = new PathContext(20);

            #region [IMPLEMENTAÇÃO]

            public static new string GetName(PathContext value)
            {
                if (value == Digitalizacoes) { return "Digitalizações"; }
                else { return Context.GetName(value); }
            }

            protected PathContext(int internalValue) : base(internalValue) { }

            #endregion [IMPLEMENTAÇÃO]
        }

        /// <summary>
        /// A context for a business property: the public constructor sets InternalValue to the
        /// property's ID, so two contexts for the same property match as the same part, and Key
        /// keeps the value the context was built with.
        /// </summary>
        internal class NamedContext : PathContext
        {
            internal ContextoPropriedade? Propriedade { get; set; }
            internal VELTADEXKey<string> Key { get; set; }

            /// <summary>
            /// A context built with the int constructor has no Propriedade, so it always takes the
            /// PathContext fallback; otherwise a non-blank property template is the folder name.
            /// </summary>
            public static new string GetName(NamedContext value)
            {
                var template = value.Propriedade == null ? null : value.Propriedade.GetTemplate();
                    
                if (string.IsNullOrWhiteSpace(template))
                    { return PathContext.GetName(value); }
                else
                    { return template; }
            }
            
            #region [IMPLEMENTAÇÃO]

            protected NamedContext(int internalValue) : base(internalValue) { }
            protected internal NamedContext(ContextoPropriedade propriedade, VELTADEXKey<string> key) : base(propriedade.GetID())
            {
                Propriedade = propriedade;
                Key = key;
            }

            #endregion [IMPLEMENTAÇÃO]
        }

        /// <summary>
        /// Names files rather than folders; its type-level GetName reads the file-name formats held
        /// in the outer class's static m_settings.
        /// </summary>
        internal class FileContext : Context
        {
            public static readonly FileContext Generico = new FileContext(99);  

            protected ContextoNegocioTipo? Tipo { get; set; }
            
            /// <summary>
            /// Each call makes a new instance, so the result never equals Generico by reference.
            /// </summary>
            public static FileContext GetContext(ContextoNegocioTipo tipo)
                { return new FileContext(tipo); }
            /// <summary>
            /// Generico, a missing Tipo or a blank type template give the fixed scans name;
            /// otherwise the name is the stored setting for the type, which is null when no setting
            /// exists.
            /// </summary>
            public static new string GetName(FileContext value)
            {
                var template = value.Tipo == null ? null : value.Tipo.GetTemplate();
                if (value == Generico || string.IsNullOrWhiteSpace(template))
                {
                    return "Digitalizacoes";
                }
                else
                {
                    return GetName(value.Tipo.Value);
                }

            }
            internal static string GetName(ContextoNegocioTipo value)
            {
                // The lookup key is FILE_TEMPLATE plus the type's template, so a template "X"
                // reads the setting "File_Template_X"; no match gives null and two settings with
                // that key make SingleOrDefault throw.
                return m_settings.Where(sel => sel.Key.Equals(FILE_TEMPLATE + value.GetTemplate())).Select(sel => sel.Value).SingleOrDefault();
            }

            #region [IMPLEMENTAÇÃO]

            protected FileContext(int internalValue) : base(internalValue) { }
            protected internal FileContext(ContextoNegocioTipo tipo) : base(tipo.GetID())
            {
                Tipo = tipo;
            }

            #endregion [IMPLEMENTAÇÃO]
        }

        /// <summary>
        /// Holds the repository root and three placeholder contexts; its GetName is the entry point
        /// PathPart.ToString calls, and PathParts always begins with Root.
        /// </summary>
        private class ExtendedContext : NamedContext
        {
            /// <summary>
            /// Root's value 0 is the first segment of every Orders entry, and since PathParts is
            /// seeded with Root, every chain BuildPath makes starts with "0.".
            /// </summary>
            public static readonly ExtendedContext Root = new ExtendedContext(0);
            public static readonly ExtendedContext Nenhum = new ExtendedContext(-1);
            public static readonly ExtendedContext Todos = new ExtendedContext(-2);
            public static readonly ExtendedContext Outros = new ExtendedContext(-3);
            /// <summary>
            /// Static cache of the resolved root, so one root serves the whole process.
            /// </summary>
            private static string m_rootpath = null;

            #region [IMPLEMENTAÇÃO]

            public static new string GetName(ExtendedContext value)
            {
                if (value == Root)
                {
                    if(m_rootpath == null)
                    {
                        // A relative path is taken from the program's folder.
                        var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.GetAppSettingDB<string>("DocumentosExternosRootPath"));

                        // A server named "localhost" or this machine's name gets the configured
                        // path as it is, made at first use when missing (a fresh copy has none).
                        // Any other server gets it as a UNC share on that server.
                        if (string.Compare(Settings.Server, "localhost", true) == 0 || string.Compare(Settings.Server, Environment.MachineName, true) == 0)
                            { m_rootpath = path; Directory.CreateDirectory(path); }
                        else
                            { m_rootpath = GetUNCRemotePath(Settings.Server, path); }
                    }
                    // Later calls return the cached path without reading Settings again, so a
                    // changed root setting or server only takes effect in a new process.
                    return m_rootpath;
                }
                else if (value == Nenhum)
                {
                    return "---";
                }
                else if (value == Todos)
                {
                    return "---";
                }
                else if (value == Outros)
                {
                    return "---";
                }
                else { return NamedContext.GetName(value); }
            }

            protected ExtendedContext(int internalValue) : base(internalValue) { }

            #endregion [IMPLEMENTAÇÃO]
        }

        #endregion [SISTEMA]

        #endregion [BASES CONTEXTUAIS]

        /// <summary>
        /// Declared before m_settings, and static field initializers run in textual order, so the
        /// logger exists when InitSettings logs a database failure.
        /// </summary>
        static readonly Serilog.ILogger log = Log.ForContext(typeof(PathBuilder));

        #region [SETTINGS]

        /// <summary>
        /// Prefix that both selects settings in InitSettings and forms the lookup keys in
        /// FileContext.GetName.
        /// </summary>
        const string FILE_TEMPLATE = "File_Template_";

        /// <summary>
        /// Loaded once when PathBuilder's static fields are first initialized; settings added to
        /// the database afterwards are not seen by this process.
        /// </summary>
        static List<AppSetting> m_settings = InitSettings();
        List<string> m_orders;

        /// <summary>
        /// Whitelist of allowed placements: each entry is Root's value, then the context IDs in the
        /// order their parts must be appended, then the document type's ID, joined with dots.
        /// BuildPath needs an exact match, so a new placement must be added here with its parts in
        /// append order.
        /// </summary>
        private List<string> Orders
        {
            get
            {
                if (m_orders == null)
                {                 
                    m_orders = new List<string>();

                    // One scratch list is reused, cleared before each chain, and each chain is
                    // fixed into a string by string.Join before the next Clear.
                    var list = new System.Collections.Generic.List<int>();

                    // -------------------------------------------

                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Assembleia.GetID());
                    list.Add(ContextoNegocioTipo.Ata.GetID());
                    // Joining ints with "." gives Root's 0, then the Condominio ID, Assembleia ID
                    // and Ata type ID, the chain produced by Append(condominio, assembleia)
                    // followed by BuildPath for Ata.
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Assembleia.GetID());
                    list.Add(ContextoNegocioTipo.RelatorioAta.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Assembleia.GetID());
                    list.Add(ContextoNegocioTipo.MinutaAta.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Assembleia.GetID());
                    list.Add(ContextoNegocioTipo.RegistoColetivoAusentes.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Assembleia.GetID());
                    list.Add(ContextoPropriedade.Pagador.GetID());
                    list.Add(ContextoNegocioTipo.AvisoRecepcao.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Assembleia.GetID());
                    list.Add(ContextoNegocioTipo.RegistoColetivoConvocatoria.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoNegocioTipo.NumeroContribuinte.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoNegocioTipo.RegistoPredial.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoNegocioTipo.Regulamento.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoNegocioTipo.Projeto.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoNegocioTipo.NIB.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Pagador.GetID());
                    list.Add(ContextoPropriedade.Processo.GetID());
                    list.Add(ContextoNegocioTipo.MinutaJP.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Fraccao.GetID());
                    list.Add(ContextoNegocioTipo.RegistoPredial.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Pagador.GetID());
                    list.Add(ContextoNegocioTipo.DeclaracaoIRS.GetID());
                    m_orders.Add(string.Join(".", list));

                    list.Clear();
                    list.Add(ExtendedContext.Root.InternalValue); // Configurações
                    list.Add(ContextoPropriedade.Condominio.GetID());
                    list.Add(ContextoPropriedade.Litigacao.GetID());
                    list.Add(ContextoNegocioTipo.Contencioso.GetID());
                    m_orders.Add(string.Join(".", list));

                    // The external documents editor (frmDocumentosExternosEditar) files these
                    // under the commonhold alone.
                    foreach (var tipo in new[] { ContextoNegocioTipo.Certidao, ContextoNegocioTipo.Ata, ContextoNegocioTipo.BilheteIdentidade, ContextoNegocioTipo.Acordo,
                        ContextoNegocioTipo.Contencioso, ContextoNegocioTipo.ReportDespesas, ContextoNegocioTipo.Receita })
                        m_orders.Add(string.Join(".", ExtendedContext.Root.InternalValue, ContextoPropriedade.Condominio.GetID(), tipo.GetID()));
                }

                // Built on first access and then reused for the life of this builder instance.
                return m_orders;
            }

        }

        #endregion [SETTINGS]

        #region [PATH BUILD]

        /// <summary>
        /// One path level: Key supplies the chain segment and the context folder name, Value the
        /// subfolder beneath it.
        /// </summary>
        class PathPart
        {
            #region [CONSTRUCTOR]

            public PathPart(PathBuilder.Context key, VELTADEXKey<string> value)
            {
                Key = key;
                Value = value;
            }

            #endregion [CONSTRUCTOR]

            #region [MEMBERS]

            public Context Key { get; set; }
            public VELTADEXKey<string> Value { get; set; }

            public override string ToString()
            {
                // Dynamic binding picks at run time the GetName overload visible through
                // ExtendedContext whose parameter best fits Key's actual type, so Root gets the
                // root path and a named context its property name.
                dynamic nameContext = Key;

                // A named context whose property template is "Pagadores", with a value rendering
                // as "123", gives "Pagadores" combined with "123" as two folder levels.
                return Path.Combine(ExtendedContext.GetName(nameContext), Value.ToPathSafeString());
            }

            #endregion [MEMBERS]
        }

        /// <summary>
        /// Seeded lazily with the Root part whose value's Nome is the root path; BuildPath leaves
        /// that part out of the relative path but still uses its key for the leading 0 of the
        /// chain.
        /// </summary>
        private List<PathPart> PathParts
        {
            get
            {
                if (m_path == null)
                {
                    m_path = new List<PathPart>() { new PathPart(ExtendedContext.Root, new VELTADEXKey<string>() { Nome = ExtendedContext.GetName(ExtendedContext.Root) }) };
                }

                return m_path;
            }
        }

        /// <summary>
        /// Entries stay in append order, and a replaced part keeps its place, which is what the
        /// chain in BuildPath depends on.
        /// </summary>
        private List<PathPart> m_path;

        #endregion [PATH BUILD]

        #region [CONSTRUCTOR]
        public PathBuilder()
        {

        }
        #endregion [CONSTRUCTOR]

        #region [PROPERTIES]

        #endregion [PROPERTIES]

        #region [METHODS]

        /// <summary>
        /// The path is taken relative to the repository root; resolving the root can create its
        /// folder on a local server.
        /// </summary>
        public static bool ValidateRepositoryPathExists(string path)
            { return ValidatePathExists(Path.Combine(ExtendedContext.GetName(ExtendedContext.Root), path)); }
        /// <summary>
        /// True for an existing file or an existing folder.
        /// </summary>
        public static bool ValidatePathExists(string path)
            { return File.Exists(path) || Directory.Exists(path); }
        /// <summary>
        /// Blank input gives an empty string instead of reaching the Path methods.
        /// </summary>
        public static string GetExtension(string path)
            { return !string.IsNullOrWhiteSpace(path) ? Path.GetExtension(path) : string.Empty; }
        public static string GetFileName(string path)
            { return !string.IsNullOrWhiteSpace(path) ? Path.GetFileName(path) : string.Empty; }
        /// <summary>
        /// Path.Combine returns destPath unchanged when it is already rooted, so an absolute path
        /// is not put under the repository.
        /// </summary>
        public static string GetFullPath(string destPath)
            { return !string.IsNullOrWhiteSpace(destPath) ? Path.Combine(ExtendedContext.GetName(ExtendedContext.Root), destPath) : string.Empty; }

        /// <summary>
        /// Relative to the program's folder, under the configured report output folder; blank names
        /// give an empty string.
        /// </summary>
        public static string GetFullReportPath(string filename)
            { return !string.IsNullOrWhiteSpace(filename) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.GetAppSettingDB<string>("ReportOutputPath"), filename) : string.Empty; }
        /// <summary>
        /// Drops the drive colon to form a share path: machine "srv" with "D:\Docs" gives
        /// "\\srv\D\Docs".
        /// </summary>
        public static string GetUNCRemotePath(string machineName, string pathAsLocal)
            { return "\\\\" + machineName + "\\" + pathAsLocal.Replace(":", ""); }

        /// <summary>
        /// Copies sourceFile to path, making any missing destination folders first; every exception
        /// is logged and turned into false.
        /// </summary>
        public static bool Create(string sourceFile, string path, bool deleteSource, bool replaceExistingDocument)
        {
            try
            {
                var directory = Path.GetDirectoryName(path);
                if (!Directory.Exists(directory)) { Directory.CreateDirectory(directory); }

                // With replaceExistingDocument false, an existing target makes Copy throw, so the
                // call logs and returns false.
                File.Copy(sourceFile, path, replaceExistingDocument);
                // The source is removed only after the copy succeeded, so a failed copy leaves it
                // in place.
                if (deleteSource) { File.Delete(sourceFile); }

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns false without deleting anything when the file is absent.
        /// </summary>
        public static bool Delete(string path, bool deleteParent = false)
        {
            try
            {
                if (!File.Exists(path)) { return false; }

                // With deleteParent the whole containing folder is removed recursively, including
                // every other file in it.
                if (deleteParent)
                    { Directory.Delete(Path.GetDirectoryName(path), true); }
                else
                    { File.Delete(path); }

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Inserts the version before the last '.': "docs\a.pdf" with 2 gives "docs\a_v2.pdf"; the
        /// path must contain a '.', since LastIndexOf returns -1 otherwise and Remove throws.
        /// </summary>
        public static string GenerateVersion(string relativePath, int version)
        {
            return relativePath.Remove(relativePath.LastIndexOf('.')) + "_v" + version.ToString() + Path.GetExtension(relativePath);
        }

        #region [BUILD]

        /// <summary>
        /// Returns this for chaining, so the bool from InternalAppendOrReplace is not passed on.
        /// </summary>
        public PathBuilder AppendOrReplace<T>(DocumentContextProperty key, VELTADEXKey<T> value)
        {
            var stringified = value == null ? null : value.Stringify();

            // A null value gives a null key, and InternalAppendOrReplace rejects a null key for a
            // named context, leaving the path as it was. The property is the older enum value of
            // the same code.
            InternalAppendOrReplace(new NamedContext((ContextoPropriedade)key.Value, stringified), stringified);
            return this;
        }

        /// <summary>
        /// Returns false only for a named context with a null value; otherwise it appends a new
        /// part at the end or replaces the matching part's value in place.
        /// </summary>
        private bool InternalAppendOrReplace(PathContext key, VELTADEXKey<string> value)
        {
            // This validation prevents type variety, but allows context of type Type: Project (e.g. /Projetos and /Todos)
            // It's equal to limit automatic sub folder only by type, without filter other "context types" (variety)
            if (value is null && key is NamedContext)
                { return false; }

            // Existing parts are found by the same runtime type and InternalValue, so a new
            // context object for the same property matches. SingleOrDefault throws if more than one part matches.
            var existing = PathParts.Where(l => l.Key == key || (l.Key.GetType() == key.GetType() && l.Key.InternalValue == key.InternalValue)).SingleOrDefault();

            if (existing == null)
            {
                PathParts.Add(new PathPart(key, value));
            }
            else
            {
                // Replacing keeps the part's original position, so re-appending a property does
                // not move it in the chain.
                existing.Value = value;
            }

            return true;
        }

        #region [UTILS]

        /// <summary>
        /// Append's result is discarded so the chain of calls continues even when nothing was
        /// added.
        /// </summary>
        public PathBuilder AppendCondominio(CondominioKey condominio)
            { Append(condominio); return this; }
        public PathBuilder AppendPagador(PagadorKey pagador)
            { return AppendOrReplace(DocumentContextProperty.Holder, pagador); }
        public PathBuilder AppendFracao(FracaoKey fracao)
            { return AppendOrReplace(DocumentContextProperty.Unit, fracao); }

        /// <summary>
        /// The commonhold key itself is the value, and its context is keyed by the Condominio
        /// property.
        /// </summary>
        public bool Append(CondominioKey condominio)
            { return InternalAppendOrReplace(new NamedContext(ContextoPropriedade.Condominio, condominio), condominio); }

        /// <summary>
        /// The &amp;&amp; means the holder part is added only when the commonhold part was.
        /// </summary>
        public bool Append(CondominioKey condominio, PagadorKey pagador)
        {
            var stringified = pagador.Stringify();

            return InternalAppendOrReplace(new NamedContext(ContextoPropriedade.Condominio, condominio), condominio)
                && InternalAppendOrReplace(new NamedContext(ContextoPropriedade.Pagador, stringified), stringified);
        }
        public bool Append(CondominioKey condominio, FracaoKey fracao)
        {
            return InternalAppendOrReplace(new NamedContext(ContextoPropriedade.Condominio, condominio), condominio)
                && InternalAppendOrReplace(new NamedContext(ContextoPropriedade.Fraccao, fracao), fracao);
        }
        /// <summary>
        /// The meeting key is stringified once so the same value both names the context and fills
        /// the part; as with the holder, it is added only after the commonhold part.
        /// </summary>
        public bool Append(CondominioKey condominio, AssembleiaKey assembleia)
        {
            var stringified = assembleia.Stringify();
            
            return InternalAppendOrReplace(new NamedContext(ContextoPropriedade.Condominio, condominio), condominio)
                && InternalAppendOrReplace(new NamedContext(ContextoPropriedade.Assembleia, stringified), stringified);
        }

        #endregion [UTILS]

        #endregion [BUILD]

        #region [PLACE]

        /// <summary>
        /// Whether BuildPath files a document of this type under the commonhold alone.
        /// </summary>
        public bool AllowsUnderCondominio(DocumentContextType tipo)
            { return Enum.IsDefined(typeof(ContextoNegocioTipo), (ContextoNegocioTipo)tipo.Value) && Orders.Contains(string.Join(".", ExtendedContext.Root.InternalValue, ContextoPropriedade.Condominio.GetID(), ((ContextoNegocioTipo)tipo.Value).GetID())); }

        /// <summary>
        /// Build referral path, based in specifyed filters on constructor (on start of the process)
        /// </summary>
        /// <returns>Calculated path and filename as string. Full path must be build on server side</returns>
        public string BuildPath(DocumentContextType tipo, string filename)
        {
            // Context.ToString yields InternalValue, so this joins Root's 0 and the IDs of the
            // appended contexts, in append order.
            var contexts = string.Join(".", PathParts.Select(p => p.Key).ToList()); // Only real contexts (my be nameds or systemics)

            // With the type ID added, a builder holding the commonhold and a meeting asked for Ata
            // yields the same chain as the first Orders entry.
            contexts += "." + ((ContextoNegocioTipo)tipo.Value).GetID(); // Identifies de document type (it's mandatory)   

            // Exact string equality: an extra, missing or reordered part matches no entry.
            var commonContexts = Orders.Where(o => contexts == o).ToList();

            // Resolving the root here can create its folder when the server is local.
            var repository = ExtendedContext.GetName(ExtendedContext.Root);

            if (commonContexts.Count > 0 && !string.IsNullOrWhiteSpace(filename) && Directory.Exists(repository))
            {
                try
                {
                    // Every Orders entry holds at least the commonhold besides Root, so a match
                    // leaves Aggregate at least one part; each part adds its context folder and
                    // then its value folder.
                    var relativePath = Path.Combine(
                                PathParts.Where(p => p.Key != ExtendedContext.Root)
                                         .Select(p => p.ToString()).Aggregate((a, b) => Path.Combine(a, b))
                            , filename);

                    var fullPath = Path.GetFullPath(Path.Combine(repository, relativePath));

                    // Relative to the repository root; GetFullPath combines it with the root.
                    return relativePath;
                }
                catch (Exception ex)
                {
                    log.Error(ex);
                    // ":" is the failure value BuildPath returns instead of null; IndexDocument
                    // files nothing under it.
                    return ":";
                }
            }
            else
            {
                // The three checks run independently, so one call can log more than one reason.
                if (commonContexts.Count == 0) { log.Information("Sem permissões para gerar documento"); }
                if (string.IsNullOrWhiteSpace(filename)) { log.Warning("Filename inválido"); }
                if (!Directory.Exists(repository)) { log.Warning("Root inválido"); }
                return ":";
            }
        }

        #endregion [PLACE]

        #region [CREATE]

        /// <summary>
        /// The stored format is filled with values by string.Format: a format "Doc_{0}.pdf" with
        /// "12" gives "Doc_12.pdf"; a placeholder index beyond values throws FormatException to the
        /// caller.
        /// </summary>
        public static string GenerateFileName(ContextoNegocioTipo context, params string[] values)
        {
            var name = FileContext.GetName(context);

            if (!string.IsNullOrWhiteSpace(name))
            {
                return string.Format(name, values);
            }
            else
            {
                log.Error("Erro ao gerar nome de documento externo (" + FileContext.GetName(context) + ")");
                return string.Empty;
            }
        }

        /// <summary>
        /// filepath is set first because an out parameter must be assigned even when an exception
        /// escapes to the catch; an empty generated name leaves an empty report path, which Create
        /// rejects, so the result is false.
        /// </summary>
        public static bool CreateFileFromTemplate(ContextoNegocioTipo context, string template, out string filepath, params string[] values)
        {
            filepath = null;

            try
            {
                filepath = GetFullReportPath(GenerateFileName(context, values));
                return CopyTemplate(template, filepath);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// As above, with the file name made from the type's own name template.
        /// </summary>
        public static bool CreateFileFromTemplate(DocumentContextType context, string template, out string filepath, params string[] values)
        {
            filepath = null;

            try
            {
                // The name comes from the context type's own GenerateFileName instead of the
                // settings lookup; the rest matches the overload above.
                filepath = GetFullReportPath(context.GenerateFileName(values));
                return CopyTemplate(template, filepath);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        private static bool CopyTemplate(string template, string filepath)
        {
            var uri = new Uri(Assembly.GetExecutingAssembly().CodeBase);
            // The template is looked up next to the executing assembly, using CodeBase
            // unescaped to a local path, with the system's folder separator. Any file already at
            // the report path is overwritten.
            return Create(Path.Combine(Path.GetDirectoryName(Uri.UnescapeDataString(uri.AbsolutePath)), template.Replace('\\', Path.DirectorySeparatorChar)), filepath, false, true);
        }

        /// <summary>
        /// Finds the part whose named context has the Condominio property and returns its value's
        /// ID, or null when no commonhold was appended.
        /// </summary>
        public string GetCodCondominio()
        {
            var cond = PathParts.SingleOrDefault(sel => sel.Key is NamedContext && (sel.Key as NamedContext).Propriedade == ContextoPropriedade.Condominio);

            return cond != null ? cond.Value.ID : null;
        }
        /// <summary>
        /// The holder ID is parsed to an int; "42" gives 42, while "0", an ID that doesn't parse,
        /// or no holder part give null.
        /// </summary>
        public int? GetCodPagador()
        {
            var pag = PathParts.SingleOrDefault(sel => sel.Key is NamedContext && (sel.Key as NamedContext).Propriedade == ContextoPropriedade.Pagador);

            int res = 0;

            if (pag != null)
                { int.TryParse(pag.Value.ID, out res); }

            if (res != 0)
                return res;
            else
                return default(int?);
        }

        #region [AUXS]

        /// <summary>
        /// Reads every setting whose key starts with the prefix; on failure it logs and returns an
        /// empty list, so each type-level name lookup then gives null and GenerateFileName returns
        /// an empty string.
        /// </summary>
        private static List<AppSetting> InitSettings()
        {
            try
            {
                using (var db = new UTLDbContext())
                {
                    // ToList runs the query before the using block disposes the database context.
                    return db.AppSettings.Where(t => t.Key.StartsWith(FILE_TEMPLATE)).ToList();
                }
            }
            catch (Exception ex) { log.Error(ex); return new List<AppSetting>(); }
        }
        #endregion [AUXS]

        #endregion [CREATE]

        #endregion [METHODS]
    }
}
