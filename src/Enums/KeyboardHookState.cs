/*
 * Win32 keyboard message numbers for key down, key up and system key down.
 */
namespace FENRAVO.Common.Hooks.Enums
{
    public enum KeyboardHookState
    {
        WM_KEYDOWN = 0x100,
        WM_KEYUP = 0x101,
        WM_SYSKEYDOWN = 0x104
    }
}
