/*
 * Models a closed set of document kinds as a class with fixed static instances. Each instance
 * carries a number, a key name that ToString returns, and a display description. The bitwise
 * operators build new ad-hoc instances from combined numbers. The int conversion maps only the
 * known numbers back to the shared instances.
 */
namespace VELTADEX.Maintenance.Client.Reports {
    /// <summary>
    /// Because the class is sealed and its constructor is private, instances come only from the
    /// static fields and the operators. No equality override exists, so == compares references.
    /// </summary>
    public sealed class MaintenanceDocumentType {
        public int Value { get; private set; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        private MaintenanceDocumentType(int value, string key, string description) {
            this.Value = value;
            this.Name = key;
            this.Description = description;
        }

        /// <summary>
        /// None (value 0) is also what the operators return for a null operand and what the int
        /// conversion returns for unknown numbers.
        /// </summary>
        public static readonly MaintenanceDocumentType None = new MaintenanceDocumentType(0, "None", "---");
        public static readonly MaintenanceDocumentType Intervention = new MaintenanceDocumentType(1, "Intervention", "Relatório de Intervenção Técnica");
        public static readonly MaintenanceDocumentType Invoice = new MaintenanceDocumentType(2, "Invoice", "Relatório de Faturação de Intervenções");

        /// <summary>
        /// Intervention | Invoice gives a new instance with Value 3, Name "3" and an empty
        /// Description. It is not the same object as any static instance.
        /// </summary>
        public static MaintenanceDocumentType operator |(MaintenanceDocumentType lhs, MaintenanceDocumentType rhs) {
            if (lhs == null || rhs == null) {
                return None;
            }

            var value = (lhs.Value | rhs.Value);
            return new MaintenanceDocumentType(value, value.ToString(), "");
        }

        /// <summary>
        /// Intervention &amp; Invoice gives Value 0 in a fresh instance named "0", which is not
        /// reference-equal to None.
        /// </summary>
        public static MaintenanceDocumentType operator &(MaintenanceDocumentType lhs, MaintenanceDocumentType rhs) {
            if (lhs == null || rhs == null) {
                return None;
            }

            var value = (lhs.Value & rhs.Value);
            return new MaintenanceDocumentType(value, value.ToString(), "");
        }

        /// <summary>
        /// 1 maps back to Intervention and 2 to Invoice; every other value becomes None.
        /// </summary>
        public static explicit operator MaintenanceDocumentType(int value) {
            if (value == Intervention.Value) {
                return Intervention;
            }

            if (value == Invoice.Value) {
                return Invoice;
            }

            return None;
        }

        /// <summary>
        /// A null argument throws NullReferenceException, because value.Value is read without a
        /// check.
        /// </summary>
        public static explicit operator int(MaintenanceDocumentType value) {
            return value.Value;
        }

        public override string ToString() {
            return Name;
        }
    }
}
