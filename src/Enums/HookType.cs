/*
 * Win32 low-level hook ids that SetWindowsHookEx takes: 13 for keyboard, 14 for mouse.
 */
namespace FENRAVO.Common.Hooks.Enums
{
	public enum HookType
	{
		WH_KEYBOARD_LL = 13,
        WH_MOUSE_LL = 14
    }
}
