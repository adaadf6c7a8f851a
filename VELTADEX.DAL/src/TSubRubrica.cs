/*
 * Holds a CodSubRubrica and Nome, with an optional CodRubrica number linking by value.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TSubRubrica
    {
        public int CodSubRubrica { get; set; }
        public string Nome { get; set; }
        public Nullable<int> CodRubrica { get; set; }
    }
}
