/*
 * Holds a decimal minimum and maximum and tests whether a struct value lies between them, either
 * excluding both bounds or including them, with comparisons resolved at runtime through dynamic.
 */
using System;
using System.Globalization;

namespace GALRETRA.UI.CSS
{
    public class Range
    {
        public Range()
        {

        }

        public Range(decimal minimum, decimal maximum, bool isInterval = false)
        {
            this.Minimum = minimum;
            this.Maximum = maximum;
            this.IsInterval = isInterval;
        }

        public bool IsInterval { get; set; }
        public decimal Maximum { get; set; }
        public decimal Minimum { get; set; }

        /// <summary>
        /// Comparisons bind at runtime, so a T with no comparison against decimal throws instead of
        /// failing to compile. For Range(1, 5, true), 3 gives true but 1 and 5 give false.
        /// </summary>
        public bool IsInInterval<T>(T value) where T : struct
        {
            if (this.IsInterval)
            {
                var lower = (dynamic)value > Minimum;
                if (lower) return ((dynamic)value < Maximum);
            }
            else
            {
                return (((dynamic)value >= Minimum) && ((dynamic)value <= Maximum)) || (((dynamic)value).ToString() == Minimum.ToString(CultureInfo.CurrentCulture)) || (((dynamic)value).ToString() == Maximum.ToString(CultureInfo.InvariantCulture));
            }
            // Reached only for open intervals whose value is not above Minimum.
            return false;
        }

    }
}
