/*
 * Mutable record for one observation session: point, antenna, start and stop times, logging
 * interval, receiver identifiers and a path. It also keeps a second set of "original" values for
 * the point name, antenna type, height, height method and interval. Duration is computed on each
 * read from the two nullable times and is never stored. Clone returns a memberwise copy, and all
 * fields are value types, strings or nullable DateTime.
 */
using System;

namespace BelraRel
{
    public class ListenerResolver : ICloneable
    {
        private int _id;
        private string _pointName;
        private string _pointGeo;
        private string _antennaType;
        private double _antennaHeight;
        private string _antennaHeightMethod;
        private DateTime? _startTime;
        private DateTime? _stopTime;
        private string _interval;
        private string _gpsId;
        private string _gpsSerialNumber;
        private string _tpsPath;
        /// <summary>
        /// These original values are separate from the current ones, and nothing in this class
        /// copies between them. They stay null or 0 until their setters are called.
        /// </summary>
        private string _originalPointName;
        private string _originalAntennaType;
        private double _originalAntennaHeight;
        private string _originalAntennaHeightMethod;
        private string _originalInterval;

        /// <summary>
        /// CancelCandidate has an empty body, so construction leaves every field at its default.
        /// </summary>
        public ListenerResolver()
        {
            DispatcherResolver.CancelCandidate();
        }

        public int Id
        {
            get => _id;
            set => _id = value;
        }
        public string PointName
        {
            get => _pointName;
            set => _pointName = value;
        }
        public string PointGeo
        {
            get => _pointGeo;
            set => _pointGeo = value;
        }
        public string AntennaType
        {
            get => _antennaType;
            set => _antennaType = value;
        }
        public double AntennaHeight
        {
            get => _antennaHeight;
            set => _antennaHeight = value;
        }
        public string AntennaHeightMethod
        {
            get => _antennaHeightMethod;
            set => _antennaHeightMethod = value;
        }
        public DateTime? StartTime
        {
            get => _startTime;
            set => _startTime = value;
        }
        public DateTime? StopTime
        {
            get => _stopTime;
            set => _stopTime = value;
        }
        public string Duration
        {
            get
            {
                // Both times must be present. If either is null, the result is an empty string,
                // not "00:00:00".
                if (StartTime != null && StopTime != null)
                {
                    TimeSpan duration = StopTime.Value - StartTime.Value;
                    // hh is the hours component only, so whole days are dropped: a span of 1 day
                    // 2:15:30 prints as "02:15:30".
                    return duration.ToString(@"hh\:mm\:ss");
                }
                return string.Empty;
            }
        }
        public string Interval
        {
            get => _interval;
            set => _interval = value;
        }
        public string GpsId
        {
            get => _gpsId;
            set => _gpsId = value;
        }
        public string GpsSerialNumber
        {
            get => _gpsSerialNumber;
            set => _gpsSerialNumber = value;
        }
        public string TpsPath
        {
            get => _tpsPath;
            set => _tpsPath = value;
        }
        public string GetOriginalPointName() => _originalPointName;
        public void SetOriginalPointName(string value) { _originalPointName = value; }
        public string GetOriginalAntennaType() => _originalAntennaType;
        public void SetOriginalAntennaType(string value) { _originalAntennaType = value; }
        public double GetOriginalAntennaHeight() => _originalAntennaHeight;
        public void SetOriginalAntennaHeight(double value) { _originalAntennaHeight = value; }

        public string GetOriginalAntennaHeightMethod() => _originalAntennaHeightMethod;
        public void SetOriginalAntennaHeightMethod(string value) { _originalAntennaHeightMethod = value; }

        public string GetOriginalInterval() => _originalInterval;
        public void SetOriginalInterval(string value) { _originalInterval = value; }
        // Shallow copy
        public object Clone() => MemberwiseClone();
    }
}
