/*
 * Holds one record's point, antenna, timing and GPS values, each with a plain settable property.
 * Duration is computed from StartTime and StopTime, and Clone gives a field-by-field copy of the
 * record.
 */
using System;

namespace BelraRel
{
    public class Message : ICloneable
    {
        public int Id { get; set; }

        public string PointName { get; set; }

        public string PointGeo { get; set; }

        public string AntennaType { get; set; }

        public double AntennaHeight { get; set; }

        public string AntennaHeightMethod { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? StopTime { get; set; }

        /// <summary>
        /// Empty unless both times are set; otherwise the difference is shown with days dropped, so
        /// 10:00:00 to 11:30:15 gives "01:30:15", while a 26-hour span gives "02:00:00".
        /// </summary>
        public string Duration { get => (StartTime!=null&&StopTime!=null)?((TimeSpan)(StopTime - StartTime)).ToString(@"hh\:mm\:ss"):string.Empty; }


        public string Interval { get; set; }

        public string GpsId { get; set; }

        public string GpsSerialNumber { get; set; }

        public string TpsPath { get; set; }

        public string OriginalPointName { get; set; }

        public string OriginalAntennaType { get; set; }

        public double OriginalAntennaHeight { get; set; }

        public string OriginalAntennaHeightMethod { get; set; }

        public string OriginalInterval { get; set; }

        


        /// <summary>
        /// MemberwiseClone copies every field, so the copy shares the same string instances and
        /// holds its own copies of the numbers and times.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

     

    }
}
