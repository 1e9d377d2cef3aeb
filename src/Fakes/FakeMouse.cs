/*
 * Fake device that re-raises events emitted for InputType.Mouse on the shared fake listener.
 */
namespace QUADATO.Harness.Input.Fakes
{
    internal class FakeMouse : FakeDeviceBase
    {
        public FakeMouse() : base(InputType.Mouse)
        {
        }
    }
}
