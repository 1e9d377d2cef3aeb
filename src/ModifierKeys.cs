/*
 * Combinable bit flags for modifier keys and three mouse buttons.
 */
using System;

namespace QUADATO.Harness.Input
{
    [Flags]
    public enum ModifierKeys
    {
        None = 0,

        Shift = 1,

        Control = 2,

        Alt = 4,

        MouseButton0 = 8,

        MouseButton1 = 16,

        MouseButton2 = 32
    }
}
