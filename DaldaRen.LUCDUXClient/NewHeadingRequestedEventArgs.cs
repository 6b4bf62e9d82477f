/*
 * Carries the heading LidarLocatorControl requests when NewHeadingRequested is raised.
 */
using System;

namespace DaldaRen.LUCDUXClient
{
    public class NewHeadingRequestedEventArgs : EventArgs
    {
        public Double NewHeading { get; set; }
    }
}
