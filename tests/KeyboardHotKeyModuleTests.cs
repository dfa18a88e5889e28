/*
 * Exercises KeyboardHotKeyModule against real key presses. Each test registers a shortcut, sends
 * keys through the xdotool command, then pumps messages and counts HotKeyPressed events. The cases
 * cover spacing in the text, the keypad twin of a digit, names in any case, silence after Dispose,
 * a conflicting registration that must throw and leave nothing held, and rejected text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using FENRAVO.Common.Hooks.Modules.Keyboard.Shortcut;
using Xunit;

namespace FENRAVO.Common.Hooks.Tests
{
    public class KeyboardHotKeyModuleTests
    {
        [Fact]
        public void Press_RaisesHotKeyPressedOnce()
        {
            using (var module = new KeyboardHotKeyModule("Ctrl + Alt + 1"))
            {
                Assert.Equal("Ctrl+Alt+1", module.HotKeyValue);
                Assert.Equal(1, Press(module, "ctrl+alt+1"));
            }
        }

        [Fact]
        public void PressOfNumPadTwin_RaisesHotKeyPressed()
        {
            using (var module = new KeyboardHotKeyModule("Ctrl+Alt+1"))
                Assert.Equal(1, Press(module, "ctrl+alt+KP_1"));
        }

        [Fact]
        public void ModifierWordsAndKeyNames_AreReadInAnyCase()
        {
            using (var module = new KeyboardHotKeyModule("control+SHIFT+f5"))
                Assert.Equal(1, Press(module, "ctrl+shift+F5"));
        }

        [Fact]
        public void PressAfterDispose_RaisesNothing()
        {
            var module = new KeyboardHotKeyModule("Ctrl+Alt+1");
            module.Dispose();

            Assert.Equal(0, Press(module, "ctrl+alt+1"));
        }

        [Fact]
        public void KeyAlreadyRegistered_ThrowsAndReleasesTheOthers()
        {
            using (new KeyboardHotKeyModule("Ctrl+Alt+NumPad1"))
                Assert.Equal(1409, Assert.Throws<Win32Exception>(() => new KeyboardHotKeyModule("Ctrl+Alt+1")).NativeErrorCode);

            using (var module = new KeyboardHotKeyModule("Ctrl+Alt+1"))
                Assert.Equal(1, Press(module, "ctrl+alt+1"));
        }

        [Theory]
        [InlineData("")]
        [InlineData("   ")]
        [InlineData("Ctrl+Foo")]
        public void BadText_Throws(string text)
        {
            Assert.ThrowsAny<ArgumentException>(() => new KeyboardHotKeyModule(text));
        }

        private static int Press(KeyboardHotKeyModule module, string keys)
        {
            var raised = 0;
            module.HotKeyPressed += (sender, e) => raised++;
            Process.Start("xdotool", "key " + keys).WaitForExit();

            // Waits up to 3 seconds for a first event, then 300 ms more so that a second raise
            // would show in the count.
            Pump(3000, () => raised > 0);
            Pump(300, () => false);
            return raised;
        }

        private static void Pump(int milliseconds, Func<bool> done)
        {
            // Events arrive only while this thread handles pending messages, and 'waited' counts
            // sleeps rather than real elapsed time.
            for (var waited = 0; waited < milliseconds && !done(); waited += 10)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
