/*
 * Checks that GetMouseHookEventArgs copies the event position into Coords and subtracts the given
 * last point for DeltaCoords, so (110, 95) minus (100, 100) gives (10, -5).
 */
using System.Drawing;
using System.Windows.Forms;
using FENRAVO.Common.Hooks.Events;
using Xunit;

namespace FENRAVO.Common.Hooks.Tests
{
    public class MouseEventArgsExtensionsTests
    {
        [Fact]
        public void GetMouseHookEventArgs_GivesCoordsAndDeltaFromLastPoint()
        {
            var args = new MouseEventArgs(MouseButtons.None, 0, 110, 95, 0);

            var hookArgs = args.GetMouseHookEventArgs(new Point(100, 100));

            Assert.Equal(new Point(110, 95), hookArgs.Coords);
            Assert.Equal(new Point(10, -5), hookArgs.DeltaCoords);
        }
    }
}
