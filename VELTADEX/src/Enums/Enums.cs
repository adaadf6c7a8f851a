/*
 * Declares integer-backed enumerations for insert or update context, unit person role, marital
 * status and bank account type.
 */
namespace VELTADEX.Enums
{
    public enum ContextType : int
    {
        Insert,
        Update
    }

    public enum UnitPersonType : int
    {
        /// <summary>
        /// Values start at 1, so a default value of 0 matches no member.
        /// </summary>
        OWNER = 1,
        TENANT = 2,
    }

    public enum MaritalStatus : int
    {
        UNDEFINED = 0,
        SINGLE = 1,
        MARRIED = 2,
        UNION = 3,
        DIVORCED = 4,
        Widower = 5,
    }

    public enum BankAccountType : int
    {
        CONTA_A_ORDEM = 1,
        CONTA_A_PRAZO = 2,
        CONTA_POUPANCA_CONDOMINIO = 3,
        CONTA_USO_GERAL = 4
    }
}
