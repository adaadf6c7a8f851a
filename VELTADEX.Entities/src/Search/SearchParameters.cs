namespace VELTADEX.Entities.Search
{
    /// <summary>
    /// Options for alert date choice and ordering of returned results.
    /// </summary>
    public static class SearchParameters
    {
        /// <summary>
        /// Which date alerts are measured from: issue date or due date.
        /// </summary>
        public enum DatasAviso
        {
            DataEmissao,
            DataVencimento,
            /// <summary>
            /// The screens' names for searching by the date the notices were made (their issue date).
            /// </summary>
            DataProcessamento,
            PeriodoFicheiro
        }

        public enum OrdemRetorno
        {
            Nenhuma,
            Fracao,
            Pagador,
            Assembleia,
            Descending
        }

        public enum CockpitSearchType
        {
            Person,
            Unit
        }

        public enum CommonholdState
        {
            Active,
            Inactive
        }
    }
}
