// Stands in for LiveCharts.Defaults.DateTimePoint (LiveCharts 0.9): a value at a time; charts plot it at
// X = DateTime.Ticks, Y = Value.
using System;

namespace LiveCharts.Defaults
{
    public class DateTimePoint
    {
        public DateTimePoint()
        {
        }

        public DateTimePoint(DateTime dateTime, double value)
        {
            DateTime = dateTime;
            Value = value;
        }

        public DateTime DateTime { get; set; }

        public double Value { get; set; }
    }
}
