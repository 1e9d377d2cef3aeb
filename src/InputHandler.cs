/*
 * Callback signatures that InputManager uses for its typed keyboard, mouse and joystick events.
 */
using System.Windows.Forms;

namespace QUADATO.Harness.Input
{
    public delegate void MouseHandler(MickeyMouseEventArgs e);

    public delegate void JoystickHandler(JoystickEventArgs e);

    public delegate void KeyboardHandler(KeyboardEventArgs e);
    
}
