using System;
using System.Data.Linq;
using DaldaRen.Tools;

namespace PMTracer
{
    public class DateTimeRange
    {
        public DateTime Min { get; set; }
        public DateTime Max { get; set; }
    }

    public class ProgressChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Records added since BeginLoadingRawData.
        /// </summary>
        public int Progress { get; set; }
    }

    /// <summary>
    /// One computed profile: a single algorithm over one raw record.
    /// </summary>
    public class NotifyCaculatedDataEventArgs : EventArgs
    {
        public Algrithm Algrithm { get; set; }
        public DateTime AccquiredAt { get; set; }
        public Binary Data { get; set; }
        public float Pitch { get; set; }
        public float Heading { get; set; }
        public float Resolution { get; set; }
    }
}
