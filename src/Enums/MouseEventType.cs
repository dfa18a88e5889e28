/*
 * Mouse actions a hook callback can report: movement, then down, up and click for each button, and
 * the wheel.
 */
namespace FENRAVO.Common.Hooks.Enums
{
    /// <summary>
    /// Recognized mouse events for mouse callback.
    /// </summary>
    public enum MouseEventType
    {
        MouseMoved,
        LeftButtonDown,
        RightButtonDown,
        MiddleButtonDown,
        LeftButtonUp,
        RightButtonUp,
        MiddleButtonUp,
        LeftButtonClick,
        RightButtonClick,
        MiddleButtonClick,
        Wheel
    }
}
