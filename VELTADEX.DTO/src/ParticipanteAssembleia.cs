namespace VELTADEX.DTO
{
    /// <summary>
    /// Uma fração na folha de presenças: o proprietário, o cônjuge e o procurador que o representa.
    /// </summary>
    public class ParticipanteAssembleia
    {
        public Fracao Fracao { get; set; }
        public string Conjuge { get; set; }
        public ProcuradorKey Procurador { get; set; }
    }
}
