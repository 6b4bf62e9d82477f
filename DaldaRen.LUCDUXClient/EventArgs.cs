/*
 * Event argument types that carry the new algorithm selection and the newly selected raw record.
 */
using System;

using DaldaRen.Tools;
using PMTracer;

namespace DaldaRen.LUCDUXClient
{
    public class SelectedAlgrithmsChangedEventArgs : EventArgs
    {
        public Algrithm SelectedValue { get; set; }
    }

    public class SelectedRawDataChangedEventArgs : EventArgs
    {
        public LidarRawData SelectedData { get; set; }

    }
}
