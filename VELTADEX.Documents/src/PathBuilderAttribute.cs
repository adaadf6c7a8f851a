using System;

namespace VELTADEX.Documents
{
    /// <summary>
    /// Enables proper sharing of documents with the same context. Used inside contexts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, Inherited = false)]
    class PathBuilderAttribute : Attribute
    {
        public int m_fileContextId;
        public string m_filesystemTemplate;

        public string FileSystemTemplateContext { get; set; }

        /// <summary>
        /// Both values are fixed per enum field where the attribute is applied; the template
        /// context is set only through the named property.
        /// </summary>
        public PathBuilderAttribute(int codigoContexto, string subPathRelativeToRepository)
        {
            this.m_fileContextId = codigoContexto;
            this.m_filesystemTemplate = subPathRelativeToRepository;
        }


    }
}
