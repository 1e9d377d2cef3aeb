/*
 * Singleton hub that fake devices subscribe to by InputType. Each Emit method pushes the given
 * event to every handler registered for the matching type, so code holding IFakeInputListener can
 * inject mouse, joystick and keyboard input.
 */
using System;
using System.Collections.Generic;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.Extensions;
using QUADATO.Harness.Common.IoC;
using QUADATO.Harness.Common.Utils;

namespace QUADATO.Harness.Input.Fakes
{
    [IoCRegister(typeof(IFakeInputListener), LifeDefinition.SingleInstance)]
    internal class FakeInputListener : IFakeInputListener
    {
        private readonly Dictionary<InputType, List<Action<object, InputEventArgs>>>  _handlerRegister;

        public FakeInputListener()
        {
            _handlerRegister = new Dictionary<InputType, List<Action<object, InputEventArgs>>>();
            // One list is created per enum value up front, so RegisterHandler, DeregisterHandler
            // and EmitEvent can index the dictionary without checking for a missing key.
            Enum<InputType>.GetValues().ForEach(it => _handlerRegister.Add(it, new List<Action<object, InputEventArgs>>()));
        }

        public void EmitMouseEvent(object sender, MickeyMouseEventArgs args)
        {
            EmitEvent(InputType.Mouse, sender, args);
        }

        public void EmitJoystickEvent(object sender, JoystickEventArgs args)
        {
            EmitEvent(InputType.Joystick, sender, args);
        }

        public void EmitKeyboardEvent(object sender, KeyboardEventArgs args)
        {
            EmitEvent(InputType.Keyboard, sender, args);
        }

        internal void RegisterHandler(InputType type, Action<object, InputEventArgs> handler)
        {
            // Duplicates are kept, so a handler added twice runs twice per emit.
            _handlerRegister[type].Add(handler);
        }

        internal void DeregisterHandler(InputType type, Action<object, InputEventArgs> handler)
        {
            // Removes only the first equal entry; removing a handler that is not there does
            // nothing.
            _handlerRegister[type].Remove(handler);
        }

        private void EmitEvent(InputType type, object sender, InputEventArgs args)
        {
            // Handlers run synchronously, in registration order, on the caller's thread.
            _handlerRegister[type].ForEach(a => a.Invoke(sender, args));
        }
    }

    internal enum InputType
    {
        Mouse,

        Joystick,

        Keyboard,
    }
}
