/*
 * Mouse position, its change since the previous sample, and a timestamp in ticks.
 */
using System;
using System.Drawing;

namespace FENRAVO.Common.Hooks.Events
{
    public class MouseHookEventArgs : EventArgs
    {
        public Point Coords;
        public Point DeltaCoords;

        public long Time { get; set; }
    }
}
