/*
 * Fake device that re-raises events emitted for InputType.Joystick on the shared fake listener.
 */
namespace QUADATO.Harness.Input.Fakes
{
    internal class FakeJoystick : FakeDeviceBase
    {
        public FakeJoystick() : base(InputType.Joystick)
        {
        }
    }
}
