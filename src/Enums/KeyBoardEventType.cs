/*
 * Labels keyboard events: key presses and releases, their system-key forms, and the Shift, Caps
 * Lock and Num Lock keys.
 */
namespace FENRAVO.Common.Hooks.Enums
{
    /// <summary>
    /// Represents the type of keyboard event
    /// </summary>
    public enum KeyBoardEventType
    {
        /// <summary>
        /// KeyDown event.
        /// </summary>
        KeyDown,
        /// <summary>
        /// KeyUp event.
        /// </summary>
        KeyUp,

        /// <summary>
        /// System-key form of a press, as Windows reports it while Alt is held.
        /// </summary>
        SysKeyDown,

        SysKeyUp,


        KeyShift,

        KeyCapital,

        NumLock
    }
}
