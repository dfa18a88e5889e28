/*
 * Registers one global hot key from the first command-line argument, or Ctrl+Alt+1 when none is
 * given, prints a line on every press, and runs a formless message loop until the process is
 * stopped.
 */
using System;
using System.Windows.Forms;
using FENRAVO.Common.Hooks.Modules.Keyboard.Shortcut;

namespace FENRAVO.Common.Hooks.Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            KeyboardHotKeyModule module;
            try
            {
                module = new KeyboardHotKeyModule(args.Length > 0 ? args[0] : "Ctrl+Alt+1");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Bad shortcut text or a failed registration ends the program with exit code 1
                // after printing the message.
                return 1;
            }

            Console.WriteLine("Registered " + module.HotKeyValue + "; press it, or Ctrl+C to stop.");
            module.HotKeyPressed += (sender, e) => Console.WriteLine("HotKeyPressed: " + module.HotKeyValue);
            Application.Run();
            return 0;
        }
    }
}
