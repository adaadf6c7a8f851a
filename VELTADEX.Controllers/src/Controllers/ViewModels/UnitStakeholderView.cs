using VELTADEX.DTO;

namespace VELTADEX.Controllers.ViewModels
{
    /// <summary>
    /// Payer data for one unit, with the channels chosen for sending notices.
    /// </summary>
    public class UnitStakeholderView : PagadorView
    {
        /// <summary>
        /// Notificar por email.
        /// </summary>
        public bool NotificationByEmail { get; set; }

        /// <summary>
        /// Notificar por impresso via CTT.
        /// </summary>
        public bool NotificationByPaper { get; set; }

        public string UnitName { get; set; }

        public string UnitZone { get; set; }

        /// <summary>
        /// Notificar por Correio Simples.
        /// </summary>
        public bool NotificationSimple { get; set; }

        /// <summary>
        /// Notificar por Correio Registado.
        /// </summary>
        public bool NotificationRegistered { get; set; }

        /// <summary>
        /// Notificar por Correio Registado Confirmado.
        /// </summary>
        public bool NotificationRegisteredAndConfirmed { get; set; }

        /// <summary>
        /// Whether debt is computed for this stakeholder when the notice is built.
        /// </summary>
        public bool CalculateDebit { get; set; }

        public string NotificationRecordId { get; set; }

        /// <summary>
        /// A copy of this stakeholder that goes by simple post only, for a test letter: the
        /// channels chosen for the stakeholder itself stay as they are.
        /// </summary>
        public UnitStakeholderView AsSimpleLetter() =>
            new UnitStakeholderView { ID = ID, Nome = Nome, Tipo = Tipo, UnitName = UnitName, NotificationByPaper = true, NotificationSimple = true, CalculateDebit = CalculateDebit };
    }
}
