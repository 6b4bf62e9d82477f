/*
 * Event data that hands one received Frame to the event's subscribers.
 */
using System;
using DaldaRen.LUCDUXService;

namespace DaldaRen
{
    public class CoaxialCamFrameReceivedEventArgs:EventArgs
    {
        public Frame Frame { get; set; }
    }
}
