// Stand-in for SlimDX raw input (a Windows-only native library over the keyboard and mouse
// devices, served by no registry here). It holds only what the library calls, and plays the
// device's part: RaiseKeyboardInput and RaiseMouseInput raise the event for a registered device,
// as Windows does on a raw input message.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SlimDX.Multimedia;

namespace SlimDX.Multimedia
{
    public enum UsagePage
    {
        Generic = 1
    }

    public enum UsageId
    {
        Mouse = 2,

        Keyboard = 6
    }
}

namespace SlimDX.RawInput
{
    [Flags]
    public enum DeviceFlags
    {
        None = 0
    }

    public enum KeyState
    {
        Pressed,

        Released
    }

    [Flags]
    public enum MouseButtonFlags
    {
        None = 0,

        LeftDown = 1,

        RightDown = 4,

        MiddleDown = 16
    }

    public class KeyboardInputEventArgs : EventArgs
    {
        public KeyboardInputEventArgs(Keys key, KeyState state)
        {
            Key = key;
            State = state;
        }

        public Keys Key { get; private set; }

        public KeyState State { get; private set; }
    }

    public class MouseInputEventArgs : EventArgs
    {
        public MouseInputEventArgs(MouseButtonFlags buttonFlags, int x, int y, int wheelDelta)
        {
            ButtonFlags = buttonFlags;
            X = x;
            Y = y;
            WheelDelta = wheelDelta;
        }

        public MouseButtonFlags ButtonFlags { get; private set; }

        public int X { get; private set; }

        public int Y { get; private set; }

        public int WheelDelta { get; private set; }
    }

    public static class Device
    {
        private static readonly HashSet<UsageId> _registered = new HashSet<UsageId>();

        public static event EventHandler<KeyboardInputEventArgs> KeyboardInput;

        public static event EventHandler<MouseInputEventArgs> MouseInput;

        public static void RegisterDevice(UsagePage usagePage, UsageId usageId, DeviceFlags flags)
        {
            _registered.Add(usageId);
        }

        public static void RaiseKeyboardInput(KeyboardInputEventArgs e)
        {
            if (_registered.Contains(UsageId.Keyboard))
                KeyboardInput?.Invoke(null, e);
        }

        public static void RaiseMouseInput(MouseInputEventArgs e)
        {
            if (_registered.Contains(UsageId.Mouse))
                MouseInput?.Invoke(null, e);
        }
    }
}
