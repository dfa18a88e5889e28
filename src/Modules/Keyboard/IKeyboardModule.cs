/*
 * Declares the event that a keyboard module raises when its hot key is pressed.
 */
using System;

namespace FENRAVO.Common.Hooks.Modules.Keyboard
{
    public interface IKeyboardModule
    {
        event EventHandler HotKeyPressed;
    }
}
