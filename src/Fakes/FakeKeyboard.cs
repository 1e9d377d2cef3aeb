/*
 * Fake device that re-raises events emitted for InputType.Keyboard on the shared fake listener.
 */
namespace QUADATO.Harness.Input.Fakes
{
    internal class FakeKeyboard : FakeDeviceBase
    {
        public FakeKeyboard() : base(InputType.Keyboard)
        {
        }
    }
}
