/*
 * Event data for a named hot key being pressed, which carries its key list, and being released,
 * which carries only the name.
 */
using System;
using System.Windows.Forms;

namespace FENRAVO.Common.Hooks.Events
{
    public class HotKeyEventPressedArgs : EventArgs
    {
        public Keys[] Keys { get; set; }
        public string Name { get; set; }
    }

    public class HotKeyEventUnpressedArgs : EventArgs
    {
        public string Name { get; set; }
    }
}
