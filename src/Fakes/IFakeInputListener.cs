/*
 * Public entry point for injecting fake mouse, joystick and keyboard events, one method per device
 * kind.
 */
namespace QUADATO.Harness.Input.Fakes
{
    public interface IFakeInputListener
    {
        void EmitMouseEvent(object sender, MickeyMouseEventArgs args);

        void EmitJoystickEvent(object sender, JoystickEventArgs args);

        void EmitKeyboardEvent(object sender, KeyboardEventArgs args);
    }
}
