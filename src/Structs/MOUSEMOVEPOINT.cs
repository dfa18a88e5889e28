/*
 * Sequential layout matches the Win32 MOUSEMOVEPOINT record: coordinates, timestamp and extra
 * info, for interop calls.
 */
using System;
using System.Runtime.InteropServices;

namespace FENRAVO.Common.Hooks.Structs
{
    [StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct MOUSEMOVEPOINT
    {
        public int x;
        public int y;
        public int time;
        public IntPtr dwExtraInfo;
    }
}
