/*
 * Turns a WinForms mouse event into MouseHookEventArgs holding the position, the movement since a
 * caller-supplied earlier position, and a timestamp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENRAVO.Common.Hooks.Events
{
    public static class MouseEventArgsExtensions
    {
        public static MouseHookEventArgs GetMouseHookEventArgs(this MouseEventArgs args, Point lastMouseCoords)
        {
            // The delta is the current position minus the earlier one: going from (100, 60) to
            // (110, 50) gives (10, -10).
            var deltaPoint = new Point
            {
                X = args.X - lastMouseCoords.X,
                Y = args.Y - lastMouseCoords.Y
            };

            var mhea = new MouseHookEventArgs();

            // Coords is a public Point field, not a property, so its X and Y can be set in place.
            mhea.Coords.X = args.X;
            mhea.Coords.Y = args.Y;
            mhea.DeltaCoords = deltaPoint;
            mhea.Time = DateTime.Now.Ticks;

            return mhea;
        }
    }
}
