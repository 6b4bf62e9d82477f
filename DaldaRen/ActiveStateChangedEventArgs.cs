/*
 * Event data that carries the new RemoterState to handlers of an active-state change.
 */
using System;

namespace DaldaRen
{
    public class ActiveStateChangedEventArgs : EventArgs
    {
        public DaldaRen.Tools.RemoterState State { get; set; }
    }
}
