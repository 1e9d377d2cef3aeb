/*
 * Owns every input device and funnels each device's DeviceChanged into one handler, which
 * re-raises it as KeyboardChanged, MouseChanged or JoystickChanged according to the sender's type.
 * Fake devices are added beside the real ones only when RedPillMod.IsActive is true at
 * construction time.
 */
using System;
using System.Collections.Generic;
using QUADATO.Harness.Common;
using QUADATO.Harness.Input.Fakes;

namespace QUADATO.Harness.Input
{
    public class InputManager : IDisposable
    {
        readonly List<InputDevice> _inputDevices = new List<InputDevice>();

        public event KeyboardHandler KeyboardChanged;

        public event MouseHandler MouseChanged;

        public event JoystickHandler JoystickChanged;

        public InputManager()
        {
            // Building the real devices registers raw keyboard and mouse input and subscribes to
            // the space mouse right away, so events can arrive as soon as the constructor runs.
            Keyboard keyboard = new Keyboard();
            keyboard.DeviceChanged += DeviceChanged;
            _inputDevices.Add(keyboard);

            Mouse mouse = new Mouse();
            mouse.DeviceChanged += DeviceChanged;
            _inputDevices.Add(mouse);

            Joystick2 joystick2 = new Joystick2();
            joystick2.DeviceChanged += DeviceChanged;
            _inputDevices.Add(joystick2);

            // --- FAKES ---
            if (RedPillMod.IsActive)
            {
                FakeJoystick fakeJoystick = new FakeJoystick();
                fakeJoystick.DeviceChanged += DeviceChanged;
                _inputDevices.Add(fakeJoystick);

                FakeMouse fakeMouse = new FakeMouse();
                fakeMouse.DeviceChanged += DeviceChanged;
                _inputDevices.Add(fakeMouse);

                FakeKeyboard fakeKeyboard = new FakeKeyboard();
                fakeKeyboard.DeviceChanged += DeviceChanged;
                _inputDevices.Add(fakeKeyboard);
            }
        }

        private void DeviceChanged(object sender, InputEventArgs e)
        {
            // Dispatch goes by sender type, so a real and a fake device of the same kind feed the
            // same public event; each as cast yields null if a device sends a different argument
            // type.
            if (sender is Keyboard || sender is FakeKeyboard)
                KeyboardChanged?.Invoke(e as KeyboardEventArgs);
            if (sender is Mouse || sender is FakeMouse)
                MouseChanged?.Invoke(e as MickeyMouseEventArgs);
            if (sender is Joystick2 || sender is FakeJoystick)
                JoystickChanged?.Invoke(e as JoystickEventArgs);
        }

        public void Dispose()
        {
            foreach (InputDevice inputDevice in _inputDevices)
            {
                inputDevice.Dispose();
            }

            // Clearing the list makes a second Dispose call do nothing.
            _inputDevices.Clear();
        }
    }
}
