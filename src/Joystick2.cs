/*
 * Wraps a SpaceMouse3DxWare taken from the IoC container as a joystick device, turning each
 * Changed notification into a JoystickEventArgs. When the container returns null, no handler is
 * attached and the device raises nothing.
 */
using QUADATO.Harness.Common.IoC;
using QUADATO.Harness.MathLib;
using QUADATO.Harness.SpaceMouse;

namespace QUADATO.Harness.Input
{
    internal class Joystick2 : InputDevice
    {
        private readonly SpaceMouse3DxWare _spaceMouse;

        public Joystick2()
        {
            _spaceMouse = SimpleIoCContainer.GetInstance<SpaceMouse3DxWare>();

            if (_spaceMouse != null)
                _spaceMouse.Changed += OnSpaceMouseChanged;
        }

        private void OnSpaceMouseChanged(object sender, System.EventArgs eventArgs)
        {
            // Period is scaled by 0.001, so 20 becomes 0.02, and buttons are always an empty
            // array.
            OnDeviceChanged(new JoystickEventArgs(_spaceMouse.Translation, _spaceMouse.Rotation, 0.001f * _spaceMouse.Period, new bool[0]));
        }

        protected override void OnDispose()
        {
            if (_spaceMouse != null)
                _spaceMouse.Changed -= OnSpaceMouseChanged;
        }

        protected override void OnUpdate()
        {
        }
    }
    
}
