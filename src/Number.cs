namespace WFRPGHelper
{
    using System;
    using System.Linq;

    /// <summary>
    /// A class to store numbers on a scale of 1-100.
    /// </summary>
    public class Number
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Number"/> class, constructing a number out of two parts.
        /// </summary>
        /// <param name="units">
        /// The units part of the number, for use when specificly seperating out roles such as d100.
        /// </param>
        /// <param name="tens">
        /// The tens part of the number, for use when specificly seperating out roles such as d100.
        /// </param>
        public Number(int units, int tens)
        {
            // A d100 roll of 0 on both dice counts as 100, so tens 0 and units 0 give 100, not 0.
            int number = (tens * 10) + units;
            if (number == 0)
            {
                number = 100;
            }

            // The value is kept in 0..100; tens 12 and units 5 give 125, which is clamped to 100.
            this.Value = Math.Max(Math.Min(100, number), 0);
        }

        public Number(int number)
        {
            // Out-of-range input is clamped, not rejected: -5 gives 0 and 150 gives 100.
            this.Value = Math.Max(Math.Min(100, number), 0);
        }

        /// <summary>
        /// Gets the decimal of the number.
        /// </summary>
        public int Decimal
        {
            get
            {
                return this.Value / 10;
            }
        }

        /// <summary>
        /// Gets the units of the number.
        /// </summary>
        public int Units
        {
            get
            {
                return this.Value % 10;
            }
        }

        public int Value
        {
            get;
            set;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Produces two digits for 0..99, for example 7 gives "07", but 100 gives "100" because
            // Decimal is 10.
            return this.Decimal.ToString() + this.Units.ToString();
        }
    }
}
