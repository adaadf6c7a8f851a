/*
 * Extension methods on any enum value that read the PathBuilderAttribute placed on the enum field
 * whose name matches the value's ToString text, and return its template, context id or template
 * context; each call repeats the reflection lookup.
 */
using System;
namespace VELTADEX.Documents
{
    static class ContextsExtensions
    {
        public static string GetTemplate(this Enum value)
        {
            // A field without PathBuilderAttribute makes the cast null, so the member access
            // throws NullReferenceException.
            return (Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()),
                                typeof(PathBuilderAttribute)) as PathBuilderAttribute).m_filesystemTemplate;
        }

        public static int GetID(this Enum value)
        {
            return (Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()),
                                typeof(PathBuilderAttribute)) as PathBuilderAttribute).m_fileContextId;
        }

        public static string GetTemplateContext(this Enum value)
        {
            return (Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()),
                                typeof(PathBuilderAttribute)) as PathBuilderAttribute).FileSystemTemplateContext;
        }

    }
}
