/*
 * Contract for mouse handlers: take mouse events and start or stop.
 */
using FENRAVO.Common.Hooks.Events;

namespace FENRAVO.Common.Hooks.Modules.Mouse
{
    public interface IMouseModule
	{
		void NotifyMovement(MouseEventArgsEx args);
        void Start();
        void Stop();
    }
}
