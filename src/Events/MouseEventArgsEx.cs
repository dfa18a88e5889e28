/*
 * Extends WinForms mouse event data with a MouseEventType, so one handler can tell moves, presses,
 * clicks and wheel turns apart.
 */
using System.Windows.Forms;
using FENRAVO.Common.Hooks.Enums;

namespace FENRAVO.Common.Hooks.Events
{
    public class MouseEventArgsEx : MouseEventArgs
    {
        public MouseEventType EventType { get; private set; }

        public MouseEventArgsEx(MouseButtons button, MouseEventType enventType, int clicks, int x, int y, int delta) :
            base(button, clicks, x, y, delta)
        {
            EventType = enventType;
        }
    }
}
