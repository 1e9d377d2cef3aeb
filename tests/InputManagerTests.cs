/*
 * Builds real InputManager instances, feeds them raw key and mouse input, 3D-device readings and
 * fake-listener emits, and records what the three events raise into a list. NewManager switches
 * the static red-pill flag on only around construction. Every source here is static or a container
 * singleton, which is why parallel test runs are turned off for the assembly. Each test checks how
 * input is translated, which event it reaches, and that disposal or an inactive red-pill flag
 * leaves nothing recorded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.IoC;
using QUADATO.Harness.Input;
using QUADATO.Harness.Input.Fakes;
using QUADATO.Harness.MathLib;
using QUADATO.Harness.SpaceMouse;
using SlimDX.RawInput;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUADATO.Harness.Input.Tests
{
    public class InputManagerTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so this list starts empty every
        /// time.
        /// </summary>
        private readonly List<InputEventArgs> _events = new List<InputEventArgs>();

        private InputManager NewManager(bool redPill)
        {
            // Reset right after construction so the flag does not stay on for later tests; the
            // red-pill test still gets fake events, so the flag matters only while the manager is
            // built.
            RedPillMod.IsActive = redPill;
            var manager = new InputManager();
            RedPillMod.IsActive = false;
            manager.KeyboardChanged += _events.Add;
            manager.MouseChanged += _events.Add;
            manager.JoystickChanged += _events.Add;
            return manager;
        }

        private static void EmitFakeInput()
        {
            IFakeInputListener listener = SimpleIoCContainer.GetInstance<IFakeInputListener>();
            listener.EmitKeyboardEvent(null, new KeyboardEventArgs(Keys.B, true, ModifierKeys.None));
            listener.EmitMouseEvent(null, new MickeyMouseEventArgs(Point.Empty, 0, MouseButtons.None));
            listener.EmitJoystickEvent(null, new JoystickEventArgs(new Vector3(), new Vector3(), 0, new bool[0]));
        }

        [Fact]
        public void RawKeyEventsRaiseKeyboardChanged()
        {
            using (NewManager(false))
            {
                Device.RaiseKeyboardInput(new KeyboardInputEventArgs(Keys.Q, KeyState.Pressed));
                Device.RaiseKeyboardInput(new KeyboardInputEventArgs(Keys.Q, KeyState.Released));
            }

            // Pressed is expected as true and Released as false, in the order raised, and raw keys
            // report no modifiers.
            Assert.Collection(_events,
                e => Assert.True(((KeyboardEventArgs)e).Pressed),
                e => Assert.False(((KeyboardEventArgs)e).Pressed));
            Assert.All(_events, e => Assert.Equal(Keys.Q, ((KeyboardEventArgs)e).Key));
            Assert.All(_events, e => Assert.Equal(ModifierKeys.None, ((KeyboardEventArgs)e).Modifiers));
        }

        [Fact]
        public void RawMouseEventsRaiseMouseChanged()
        {
            using (NewManager(false))
            {
                // 65416 is 65536 minus 120, and the test expects Wheel -120, so the raw delta is
                // read as a signed 16-bit value; RightDown maps to MouseButtons.Right.
                Device.RaiseMouseInput(new MouseInputEventArgs(MouseButtonFlags.RightDown, -5, 7, 65416));
                Device.RaiseMouseInput(new MouseInputEventArgs(MouseButtonFlags.None, 3, 4, 0));
            }

            var down = (MickeyMouseEventArgs)_events[0];
            Assert.Equal(new Point(-5, 7), down.Position);
            Assert.Equal(-120, down.Wheel);
            Assert.Equal(MouseButtons.Right, down.Buttons);
            Assert.Equal(MouseButtons.None, ((MickeyMouseEventArgs)_events[1]).Buttons);
            Assert.Equal(2, _events.Count);
        }

        [Fact]
        public void SpaceMouseReadingRaisesJoystickChanged()
        {
            using (NewManager(false))
            {
                SimpleIoCContainer.GetInstance<SpaceMouse3DxWare>().Report(new Vector3(1, 2, 3), new Vector3(4, 5, 6), 16);
            }

            var e = (JoystickEventArgs)Assert.Single(_events);
            Assert.Equal(new Vector3(1, 2, 3), e.Position);
            Assert.Equal(new Vector3(4, 5, 6), e.Rotation);
            // A Period of 16 ms is expected as 0.016 seconds, compared to six decimal places, and
            // a 3D-device reading carries no buttons.
            Assert.Equal(0.016f, e.Period, 6);
            Assert.Empty(e.Buttons);
        }

        [Fact]
        public void RedPillEmitsReachOnlyTheirOwnEvent()
        {
            var keyboard = new List<KeyboardEventArgs>();
            var mouse = new List<MickeyMouseEventArgs>();
            var joystick = new List<JoystickEventArgs>();
            var keyArgs = new KeyboardEventArgs(Keys.K, true, ModifierKeys.Alt);
            var mouseArgs = new MickeyMouseEventArgs(new Point(8, 9), 1, MouseButtons.Middle);
            var joystickArgs = new JoystickEventArgs(new Vector3(1, 0, 0), new Vector3(0, 1, 0), 0.5f, new[] { true });
            IFakeInputListener listener = SimpleIoCContainer.GetInstance<IFakeInputListener>();

            // Built with red pill on, so the listener's emits reach this manager.
            using (InputManager manager = NewManager(true))
            {
                manager.KeyboardChanged += keyboard.Add;
                manager.MouseChanged += mouse.Add;
                manager.JoystickChanged += joystick.Add;
                listener.EmitKeyboardEvent(this, keyArgs);
                listener.EmitMouseEvent(this, mouseArgs);
                listener.EmitJoystickEvent(this, joystickArgs);
            }

            // Assert.Same shows the emitted argument objects are passed through unchanged, and
            // Single shows that no emit reaches another event's list.
            Assert.Same(keyArgs, Assert.Single(keyboard));
            Assert.Same(mouseArgs, Assert.Single(mouse));
            Assert.Same(joystickArgs, Assert.Single(joystick));
        }

        [Fact]
        public void KeyCharFollowsTheTableAndShift()
        {
            Func<Keys, ModifierKeys, char> keyChar = (key, modifiers) => new KeyboardEventArgs(key, true, modifiers).KeyChar;

            // Control leaves a letter lower-case; only Shift changes the character.
            Assert.Equal('g', keyChar(Keys.G, ModifierKeys.Control));
            Assert.Equal('G', keyChar(Keys.G, ModifierKeys.Shift));
            Assert.Equal('7', keyChar(Keys.D7, ModifierKeys.None));
            // Shifted digit and punctuation keys follow a US keyboard: 7 gives &, = gives + and -
            // gives _.
            Assert.Equal('&', keyChar(Keys.D7, ModifierKeys.Shift));
            Assert.Equal(' ', keyChar(Keys.Space, ModifierKeys.Shift));
            Assert.Equal('=', keyChar(Keys.Oemplus, ModifierKeys.None));
            Assert.Equal('+', keyChar(Keys.Oemplus, ModifierKeys.Shift));
            Assert.Equal('-', keyChar(Keys.OemMinus, ModifierKeys.None));
            Assert.Equal('_', keyChar(Keys.OemMinus, ModifierKeys.Shift));
            // Keypad operators ignore Shift, and a key with no character, such as F1, gives '\0'.
            Assert.Equal('+', keyChar(Keys.Add, ModifierKeys.None));
            Assert.Equal('-', keyChar(Keys.Subtract, ModifierKeys.Shift));
            Assert.Equal('\0', keyChar(Keys.F1, ModifierKeys.Shift));

            var args = new KeyboardEventArgs(Keys.A, true, ModifierKeys.Shift | ModifierKeys.Alt);
            Assert.True(args.IsShiftDown);
            Assert.True(args.IsAltDown);
            Assert.False(args.IsControlDown);
        }

        [Fact]
        public void DisposeUnhooksEveryDevice()
        {
            InputManager manager = NewManager(true);
            // Dispose is called twice. The second call must not throw, and no input after the
            // first call may reach the list.
            manager.Dispose();
            Device.RaiseKeyboardInput(new KeyboardInputEventArgs(Keys.A, KeyState.Pressed));
            Device.RaiseMouseInput(new MouseInputEventArgs(MouseButtonFlags.LeftDown, 1, 2, 0));
            SimpleIoCContainer.GetInstance<SpaceMouse3DxWare>().Report(new Vector3(), new Vector3(), 16);
            EmitFakeInput();
            manager.Dispose();

            Assert.Empty(_events);
        }

        [Fact]
        public void WithoutRedPillAnEmitReachesNoManager()
        {
            // Without red pill at construction, fake emits are expected to reach no manager at
            // all.
            using (NewManager(false))
            {
                EmitFakeInput();
            }

            Assert.Empty(_events);
        }
    }
}
