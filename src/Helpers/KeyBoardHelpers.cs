/*
 * Splits shortcut text such as "Ctrl+Alt+1" on '+' into modifier flags and key values, using a
 * case-insensitive table of modifier words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FENRAVO.Common.Hooks.Enums;

namespace FENRAVO.Common.Hooks.Helpers
{
    internal static class KeyBoardHelpers
    {
        private static readonly Dictionary<string, ModifierType> Modifiers =
            new Dictionary<string, ModifierType>(StringComparer.OrdinalIgnoreCase)
            {
                { "Ctrl", ModifierType.MOD_CONTROL },
                { "Control", ModifierType.MOD_CONTROL },
                { "Alt", ModifierType.MOD_ALT },
                { "Shift", ModifierType.MOD_SHIFT },
                { "Win", ModifierType.MOD_WIN }
            };

        internal static IEnumerable<Keys> GetKeysInString(string shortcut)
        {
            // Every part not in the modifier table is a key. A single digit maps to Keys.D0 plus
            // its value, so "1" gives Keys.D1. Any other part goes to Enum.Parse with case
            // ignored, which throws on an unknown name such as "Foo".
            return shortcut.Split('+')
                .Where(part => !Modifiers.ContainsKey(part))
                .Select(part => part.Length == 1 && part[0] >= '0' && part[0] <= '9'
                    ? Keys.D0 + (part[0] - '0')
                    : (Keys) Enum.Parse(typeof(Keys), part, true));
        }

        internal static IEnumerable<ModifierType> GetModifiersInString(string shortcut)
        {
            // Duplicates are kept, and each matching part yields its flag in text order.
            return shortcut.Split('+')
                .Where(part => Modifiers.ContainsKey(part))
                .Select(part => Modifiers[part]);
        }
    }
}
