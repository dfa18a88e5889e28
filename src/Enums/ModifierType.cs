/*
 * RegisterHotKey modifier flags; each is a separate bit, so they combine with bitwise OR.
 */
namespace FENRAVO.Common.Hooks.Enums
{
    public enum ModifierType
    {
        MOD_ALT = 1,
        MOD_CONTROL = 2,
        MOD_SHIFT = 4,
        MOD_WIN = 8
    }
}
