/*
 * Groups a DocumentContextType, a Ficheiro string and an AssembleiaKey into one mutable object.
 */
using VELTADEX.DTO;

namespace VELTADEX.Documents.TemplateBuilders
{
    public sealed class TemplateContext
    {
        public DocumentContextType Tipo { get; set; }

        public string Ficheiro { get; set; }

        public AssembleiaKey Assembleia { get; set; }
    }
}
