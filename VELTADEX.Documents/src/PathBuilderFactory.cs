/*
 * Hands out a new PathBuilder on every call, so each document generation works on its own builder.
 */
namespace VELTADEX.Documents
{
    using VELTADEX.DTO;
    using VELTADEX.Entities;
    using VELTADEX.UTL;
    using Serilog;

    public sealed class PathBuilderFactory
    {
        public PathBuilder Create() => new PathBuilder();
    }
}
