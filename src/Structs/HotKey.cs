/*
 * A named hot key given as a list of WPF Key values.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace FENRAVO.Common.Hooks.Structs
{
    public struct HotKey
    {
        public List<Key> Keys;
        public string Name;
    }
}
