/*
 * Holds a commonhold's late-payment penalty settings and twelve nullable monthly amounts. Each
 * month setter stores its value and then raises MonthsHaveValues if the flag is still false and
 * the new value is nonzero. The flag therefore records whether any month has ever received a
 * nonzero amount. The setters only ever raise it: clearing a month does not lower it, and only a
 * direct assignment to MonthsHaveValues sets it back to false.
 */
namespace VELTADEX.Entities.Commonholds
{
    public class CommonholdPenalties
    {
        public short? LimitDaysLate { get; set; }
     
        public string PenaltyDayType { get; set; }
     
        public bool PecuniaryPenalties { get; set; }
     
        /// <summary>
        /// Rates and amounts are stored exactly as given, with no scaling or validation in this
        /// type.
        /// </summary>
        public decimal? AnnualLatePaymentRate { get; set; }
     
        public decimal? AnnualCompensatoryRate { get; set; }
     
        public decimal? FixedValue { get; set; }
     
        public decimal? AnnualFee { get; set; }
     
        /// <summary>
        /// The public setter lets an initializer or deserializer that assigns this after the months
        /// overwrite what the setters latched. Setting it to false before the months lets them
        /// raise it again.
        /// </summary>
        public bool MonthsHaveValues { get; set; }

        /// <summary>
        /// The month setters write to backing fields like this one. Writing a field directly skips
        /// the flag check.
        /// </summary>
        private decimal? january;

        public decimal? January
        {
            get => january;
            set
            {
                january = value;
                // A null value counts as 0 and leaves the flag down.
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? february;

        public decimal? February
        {
            get => february;
            // Worked example: January = 0 leaves the flag false, and February = 5 raises it.
            // Setting February back to 0 later keeps the flag true, because the guard skips the
            // update once the flag is up.
            set
            {
                february = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? march;

        public decimal? March
        {
            get => march;
            set
            {
                march = value;
                // A null here leaves the flag unchanged, exactly as a zero does.
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? april;

        public decimal? April
        {
            get => april;
            set
            {
                april = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }


        private decimal? may;

        public decimal? May
        {
            get => may;
            set
            {
                may = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? june;

        public decimal? June
        {
            get => june;
            set
            {
                june = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? july;

        public decimal? July
        {
            get => july;
            set
            {
                july = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? august;

        public decimal? August
        {
            get => august;
            set
            {
                august = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? september;

        public decimal? September
        {
            get => september;
            set
            {
                september = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? october;

        public decimal? October
        {
            get => october;
            set
            {
                october = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? november;

        public decimal? November
        {
            get => november;
            set
            {
                november = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }

        private decimal? december;

        /// <summary>
        /// Uses the same latch as the other eleven months. A negative amount also raises the flag,
        /// because the test is only != 0.
        /// </summary>
        public decimal? December
        {
            get => december;
            set
            {
                december = value;
                if (!MonthsHaveValues)
                    MonthsHaveValues = value.GetValueOrDefault() != 0;
            }
        }
    }
}
