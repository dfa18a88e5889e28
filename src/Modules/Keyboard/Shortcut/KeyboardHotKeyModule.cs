/*
 * Registers a system-wide hot key from a text shortcut and raises HotKeyPressed when Windows
 * reports it. The constructor strips spaces and expands the shortcut into HotKey variants: the
 * text as given plus a keypad form for each digit key. It then creates a hidden message window and
 * registers every variant against that window's handle. WndProc receives WM_HOTKEY for any of
 * these variants, and Dispose unregisters exactly the variants listed in mRegisteredHotKey.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FENRAVO.Common.Hooks.Enums;
using FENRAVO.Common.Hooks.Events;
using FENRAVO.Common.Hooks.Helpers;

namespace FENRAVO.Common.Hooks.Modules.Keyboard.Shortcut
{
    public sealed class KeyboardHotKeyModule : NativeWindow, IKeyboardModule, IDisposable
    {
        private static List<char> sNumber;

        private readonly List<HotKey> mHotKey;
        /// <summary>
        /// Holds only the variants that RegisterHotKey accepted, so Dispose unregisters only ids
        /// that were actually registered.
        /// </summary>
        private readonly List<HotKey> mRegisteredHotKey;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        private readonly object mLock = new object();
        private const int WM_HOTKEY = 0x0312;

        public KeyboardHotKeyModule(string hotkeyText)
        {
            // Null, empty or whitespace-only text is rejected before any window or registration
            // exists.
            if (string.IsNullOrWhiteSpace(hotkeyText))
                throw new ArgumentException("Hotkey text can not be empty");

            hotkeyText = hotkeyText.Replace(" ", "");

            mHotKey = GetHotKeys(hotkeyText);
            mRegisteredHotKey = new List<HotKey>(mHotKey.Count);

            // A window with no size and no caption serves only as a message target. RegisterHotKey
            // needs its handle, and WM_HOTKEY arrives in WndProc.
            var cp = new CreateParams
            {
                X = -1,
                Y = -1,
                Height = 0,
                Caption = string.Empty,
                Width = 0
            };

            CreateHandle(cp);
            lock (mLock)
                foreach (HotKey key in mHotKey)
                    if (RegisterHotKey(Handle, key.Id, key.ModifiersValue, key.KeysValue))
                        mRegisteredHotKey.Add(key);
                    else
                    {
                        // The error code is captured first. Dispose then unregisters the variants
                        // already accepted, so a partial registration is not left behind, and the
                        // exception is thrown.
                        var error = new Win32Exception(Marshal.GetLastWin32Error());
                        Dispose();
                        throw error;
                    }
        }

        /// <summary>
        /// The first item returned is always the shortcut as written, which HotKeyValue relies on.
        /// </summary>
        private List<HotKey> GetHotKeys(string hotkey)
        {
            var hotkeys = new List<HotKey>();

            var mainkey = new HotKey(hotkey);

            hotkeys.AddRange(GetAllHotKeyCombin(mainkey));

            return hotkeys;
        }

        /// <summary>
        /// With no keys, the result holds one copy of the shortcut. Otherwise, for each key
        /// position i it adds an unchanged copy, and if key i is a digit key it also adds a copy
        /// where only key i becomes its keypad twin: Keys.D1 (49) plus 48 gives Keys.NumPad1 (97).
        /// Every copy is re-parsed from the text, so a change made to parent.Keys for one position
        /// never carries into a later variant.
        /// </summary>
        private List<HotKey> GetAllHotKeyCombin(HotKey hk)
        {
            var parent = new HotKey(hk.ToString());

            var hts = new List<HotKey>();

            if (!parent.Keys.Any())
            {
                hts.Add(new HotKey(parent.ToString()));
            }
            else
            {
                for (var i = 0; i < parent.Keys.Count; i++)
                {
                    hts.Add(new HotKey(parent.ToString()));
                    // The cast keeps the low byte of the key code, and the test checks whether
                    // that byte is one of the characters '0' to '9'.
                    if (!Numbers.Contains(Convert.ToChar((byte) parent.Keys[i])))
                        continue;

                    if ((byte) parent.Keys[i] < (byte) Keys.NumPad0)
                        parent.Keys[i] += 48;
                    else
                        parent.Keys[i] -= 48;


                    // The object initializer assigns element i of the new copy's key list.
                    var ht = new HotKey(parent.ToString()) {Keys = {[i] = parent.Keys[i]}};
                    hts.Add(ht);
                }
            }

            return hts;
        }

        public string HotKeyValue => mHotKey.First().ToString();

        #region Inner type HotKey

        /// <summary>
        /// One parsed combination: modifier flags and key codes from KeyBoardHelpers, plus the
        /// original text, which ToString returns and copies are rebuilt from.
        /// </summary>
        internal sealed class HotKey
        {
            public int Id;

            public HotKey(string shortcut)
            {
                // Id is this instance's object hash code; RegisterHotKey and UnregisterHotKey use
                // it to name the registration.
                Id = GetHashCode();

                var mods = KeyBoardHelpers.GetModifiersInString(shortcut);


                mKeys = KeyBoardHelpers.GetKeysInString(shortcut).ToList();

                foreach (var modifierType in mods)
                {
                    switch (modifierType)
                    {
                        case ModifierType.MOD_ALT:
                            mAlt = true;
                            break;
                        case ModifierType.MOD_CONTROL:
                            mControl = true;
                            break;
                        case ModifierType.MOD_SHIFT:
                            mShift = true;
                            break;
                        case ModifierType.MOD_WIN:
                            mWindows = true;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }

                mShortcut = shortcut;
            }

            private readonly string mShortcut;


            private readonly bool mAlt;
            private readonly bool mControl;
            private readonly bool mShift;
            private readonly bool mWindows;

            /// <summary>
            /// ORs the set flags together: Ctrl with Shift gives 2 | 4 = 6.
            /// </summary>
            public int ModifiersValue => (mAlt ? (int) ModifierType.MOD_ALT : 0) |
                                         (mControl ? (int) ModifierType.MOD_CONTROL : 0) |
                                         (mShift ? (int) ModifierType.MOD_SHIFT : 0) |
                                         (mWindows ? (int) ModifierType.MOD_WIN : 0);

            private readonly List<Keys> mKeys = new List<Keys>();
            public List<Keys> Keys => mKeys;

            /// <summary>
            /// ORs every key code into one value; with a single key, this is that key's code.
            /// </summary>
            public int KeysValue => mKeys.Aggregate(0, (current, key) => current | (int) key);

            public override string ToString() => mShortcut;
        }

        #endregion

        private static List<char> Numbers
        {
            get
            {
                if (sNumber == null)
                {
                    sNumber = new List<char>();

                    for (int i = 0x30; i <= 0x39; i++)
                        sNumber.Add(Convert.ToChar(i));
                }

                return sNumber;
            }
        }

        #region IKeyboardModule Members

        public event EventHandler HotKeyPressed;

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Uses the ids recorded at registration, and ignores what UnregisterHotKey returns.
        /// </summary>
        public void Dispose()
        {
            lock (mLock)
                foreach (HotKey key in mRegisteredHotKey)
                    UnregisterHotKey(Handle, key.Id);
        }

        #endregion

        protected override void WndProc(ref Message m)
        {
            // Base processing runs first. After that, every WM_HOTKEY, whichever variant fired,
            // raises HotKeyPressed with a null sender and empty args.
            base.WndProc(ref m);

            if ((m.Msg == WM_HOTKEY) && (HotKeyPressed != null))
            {
                HotKeyPressed(null, EventArgs.Empty);
            }
        }
    }
}
