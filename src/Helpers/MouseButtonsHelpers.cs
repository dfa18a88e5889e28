/*
 * Translates mouse data between two forms: a Win32 mouse message number into a MouseEventType, and
 * a MouseEventType into the WinForms button it involves. Both methods are plain switches with no
 * shared state. Both throw on any value they do not list, so callers must pass only recognised
 * message numbers or enum members.
 */
using System;
using System.Windows.Forms;
using FENRAVO.Common.Hooks.Enums;

namespace FENRAVO.Common.Hooks.Helpers
{
    internal static class MouseButtonsHelpers
    {
        /// <summary>
        /// Down, up and click events for a button all map to that button. Movement and wheel events
        /// involve no button, so they return None.
        /// </summary>
        internal static MouseButtons GetMouseButton(MouseEventType args)
        {
            switch (args)
            {
                case MouseEventType.MouseMoved:
                    return MouseButtons.None;
                case MouseEventType.LeftButtonDown:
                    return MouseButtons.Left;
                case MouseEventType.RightButtonDown:
                    return MouseButtons.Right;
                case MouseEventType.MiddleButtonDown:
                    return MouseButtons.Middle;
                case MouseEventType.LeftButtonUp:
                    return MouseButtons.Left;
                case MouseEventType.RightButtonUp:
                    return MouseButtons.Right;
                case MouseEventType.MiddleButtonUp:
                    return MouseButtons.Middle;
                case MouseEventType.LeftButtonClick:
                    return MouseButtons.Left;
                case MouseEventType.RightButtonClick:
                    return MouseButtons.Right;
                case MouseEventType.MiddleButtonClick:
                    return MouseButtons.Middle;
                case MouseEventType.Wheel:
                    return MouseButtons.None;
                default:
                    // Reached only for a value outside the enum, such as one cast from an int.
                    throw new ArgumentOutOfRangeException(nameof(args));
            }
        }

        /// <summary>
        /// Maps the Win32 message numbers 512 (WM_MOUSEMOVE) through 522 (WM_MOUSEWHEEL). Each
        /// button takes a run of three numbers for down, up and the next id; for the right button
        /// these are 516, 517 and 518.
        /// </summary>
        internal static MouseEventType GetMouseEventTypeById(int M)
        {
            switch (M)
            {
                    case 512:
                        return MouseEventType.MouseMoved;
                    case 513:
                        return MouseEventType.LeftButtonDown;
                    case 514:
                        return MouseEventType.LeftButtonUp;
                    case 515:
                        return MouseEventType.LeftButtonClick;
                    case 516:
                        return MouseEventType.RightButtonDown;
                    case 517:
                        return MouseEventType.RightButtonUp;
                    case 518:
                        return MouseEventType.RightButtonClick;
                    case 519:
                        return MouseEventType.MiddleButtonDown;
                    case 520:
                        return MouseEventType.MiddleButtonUp;
                    case 521:
                        return MouseEventType.MiddleButtonClick;
                    case 522:
                        return MouseEventType.Wheel;
                default:
                        // Any other message number ends here with a plain Exception, not
                        // ArgumentOutOfRangeException.
                        throw new Exception("MouseEventType not exist");
            }
        }
    }
}
