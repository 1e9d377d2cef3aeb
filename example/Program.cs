/*
 * Turns red-pill mode on, builds an InputManager and prints each keyboard, mouse and joystick
 * event it raises. It then drives the manager with raw key and mouse input, one 3D-device reading
 * and one emit of each kind through the fake listener. All of this runs inside the using block, so
 * the handlers are attached while input arrives and the manager is disposed at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.IoC;
using QUADATO.Harness.Input;
using QUADATO.Harness.Input.Fakes;
using QUADATO.Harness.MathLib;
using QUADATO.Harness.SpaceMouse;
using SlimDX.RawInput;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            // Set before the manager is built, because the tests switch it on only around
            // construction and still see fake events afterwards.
            RedPillMod.IsActive = true;
            using (InputManager input = new InputManager())
            {
                input.KeyboardChanged += e => Console.WriteLine("keyboard: {0} pressed={1} modifiers={2} char='{3}'", e.Key, e.Pressed, e.Modifiers, e.KeyChar);
                input.MouseChanged += e => Console.WriteLine("mouse: position={0} wheel={1} buttons={2}", e.Position, e.Wheel, e.Buttons);
                input.JoystickChanged += e => Console.WriteLine("joystick: position=({0}, {1}, {2}) rotation=({3}, {4}, {5}) period={6} buttons={7}",
                    e.Position.X, e.Position.Y, e.Position.Z, e.Rotation.X, e.Rotation.Y, e.Rotation.Z, e.Period, e.Buttons.Length);

                // Real devices, played by the stand-ins in stubs/.
                Device.RaiseKeyboardInput(new KeyboardInputEventArgs(Keys.H, KeyState.Pressed));
                Device.RaiseKeyboardInput(new KeyboardInputEventArgs(Keys.H, KeyState.Released));
                Device.RaiseMouseInput(new MouseInputEventArgs(MouseButtonFlags.LeftDown, 100, 200, 120));
                // The container hands back its one cached instance, so this is the same driver
                // object that every GetInstance caller gets.
                SimpleIoCContainer.GetInstance<SpaceMouse3DxWare>().Report(new Vector3(1, 2, 3), new Vector3(0, 0.5f, 0), 16);

                // Fake devices, fed through the listener in red-pill mode.
                IFakeInputListener listener = SimpleIoCContainer.GetInstance<IFakeInputListener>();
                listener.EmitKeyboardEvent(null, new KeyboardEventArgs(Keys.D1, true, ModifierKeys.Shift));
                listener.EmitMouseEvent(null, new MickeyMouseEventArgs(new Point(5, 6), -120, MouseButtons.Right));
                listener.EmitJoystickEvent(null, new JoystickEventArgs(new Vector3(0, 0, 1), new Vector3(), 0.02f, new[] { true }));
            }
        }
    }
}
