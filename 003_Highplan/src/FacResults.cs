/*
 * Holds values for up to four numbered parts of a facility, plus totals and a type label, as plain
 * settable properties that do no calculation of their own.
 */
using System;

namespace Highplan
{
    /// <summary>
    /// Segment lengths, speeds, delays and totals for a facility
    /// </summary>
    public class FacResults
    {
        public FacResults()
        {
        }

        public double Len1 { get; set; }
        public double Len2 { get; set; }
        public double Len3 { get; set; }
        public double Len4 { get; set; }
        public double Speed1 { get; set; }
        public double Speed2 { get; set; }
        public double Speed3 { get; set; }
        public double Speed4 { get; set; }
        public double FFS1 { get; set; }
        public double FFS2 { get; set; }
        public double FFS3 { get; set; }
        public double FFS4 { get; set; }
        public double Delay1 { get; set; }
        public double Delay2 { get; set; }
        public double Delay3 { get; set; }
        public double Delay4 { get; set; }
        /// <summary>
        /// Totals are stored as given; nothing here keeps them equal to the sums of the numbered
        /// values.
        /// </summary>
        public double TotalDelay { get; set; }
        public double TotalLength { get; set; }
        public string Type { get; set; }
    }
}
