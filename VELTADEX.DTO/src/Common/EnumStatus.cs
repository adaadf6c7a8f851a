namespace VELTADEX.DTO.Common
{
    /// <summary>
    /// Códigos de estado; Code dá o valor guardado de um estado.
    /// </summary>
    public class EnumStatus
    {
        public enum StatusCode
        {
            PEND_ORCR = 1,
            EMI_ORCR = 2,
            ARQ_ORCR = 3
        }

        public string ValueString { get; private set; }

        public static EnumStatus Code(StatusCode code) => new EnumStatus { ValueString = ((int)code).ToString() };
    }
}
