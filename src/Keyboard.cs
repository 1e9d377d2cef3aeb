/*
 * Keyboard device backed by SlimDX raw input: it registers for keyboard input and turns each raw
 * key event into a KeyboardEventArgs carrying the current modifier state.
 */
using System.Windows.Forms;
using Device = SlimDX.RawInput.Device;

namespace QUADATO.Harness.Input
{
    internal class Keyboard : InputDevice
    {
        public Keyboard()
        {
            Device.RegisterDevice(SlimDX.Multimedia.UsagePage.Generic, SlimDX.Multimedia.UsageId.Keyboard, SlimDX.RawInput.DeviceFlags.None);

            Device.KeyboardInput += Device_KeyboardInput;
        }

        void Device_KeyboardInput(object sender, SlimDX.RawInput.KeyboardInputEventArgs e)
        {
            // Modifiers come from the Windows Forms Control.ModifierKeys state at the moment the
            // event is handled, not from the raw event, and are mapped bit by bit into this
            // library's ModifierKeys; Ctrl+Shift gives Control | Shift (3).
            ModifierKeys state = ModifierKeys.None;
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) != 0)
                state |= ModifierKeys.Control;
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0)
                state |= ModifierKeys.Shift;
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Alt) != 0)
                state |= ModifierKeys.Alt;

            OnDeviceChanged(new KeyboardEventArgs(e.Key, e.State == SlimDX.RawInput.KeyState.Pressed, state));
        }

        protected override void OnDispose()
        {
            Device.KeyboardInput -= Device_KeyboardInput;
        }
    }
}
