/*
 * Mouse device backed by SlimDX raw input, converting each raw mouse event into a
 * MickeyMouseEventArgs with position, wheel and button flags.
 */
using System.Windows.Forms;
using Device = SlimDX.RawInput.Device;

namespace QUADATO.Harness.Input
{
    internal class Mouse : InputDevice
    {
        public Mouse()
        {
            Device.RegisterDevice(SlimDX.Multimedia.UsagePage.Generic, SlimDX.Multimedia.UsageId.Mouse, SlimDX.RawInput.DeviceFlags.None);

            Device.MouseInput += Device_MouseInput;
        }

        private void Device_MouseInput(object sender, SlimDX.RawInput.MouseInputEventArgs e)
        {
            MouseButtons buttons = MouseButtons.None;

            // Only the Down transition flags are checked, so an event that carries just a release
            // or movement reports MouseButtons.None even while a button is held.
            if ((e.ButtonFlags & SlimDX.RawInput.MouseButtonFlags.LeftDown) != 0)
                buttons |= MouseButtons.Left;

            if ((e.ButtonFlags & SlimDX.RawInput.MouseButtonFlags.RightDown) != 0)
                buttons |= MouseButtons.Right;

            if ((e.ButtonFlags & SlimDX.RawInput.MouseButtonFlags.MiddleDown) != 0)
                buttons |= MouseButtons.Middle;

            // The cast keeps the low 16 bits as a signed value, so 65416 becomes -120.
            OnDeviceChanged(new MickeyMouseEventArgs(new System.Drawing.Point(e.X, e.Y), (short)e.WheelDelta, buttons));
        }

        protected override void OnDispose()
        {
            Device.MouseInput -= Device_MouseInput;
        }
    }
}
