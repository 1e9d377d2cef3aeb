/*
 * Event payloads for the three device kinds, each stamped with its creation time by the shared
 * base class. KeyboardEventArgs also turns its key and Shift state into a character through
 * KeyChar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATO.Harness.MathLib;

namespace QUADATO.Harness.Input
{
    public class InputEventArgs : EventArgs
    {
        private DateTime _timestamp;

        public InputEventArgs()
        {
            // This is local wall-clock time taken at construction, so it can jump when the system
            // clock or daylight-saving offset changes; differences between two timestamps are not
            // guaranteed to be monotonic.
            _timestamp = DateTime.Now;
        }

        public DateTime Timestamp
        {
            get { return _timestamp; }
        }
    }

    /// <summary>
    /// Joystick snapshot made of position and rotation vectors, a Period scalar and a button array;
    /// the private setters fix the values after construction.
    /// </summary>
    public class JoystickEventArgs : InputEventArgs
    {
        public JoystickEventArgs(Vector3 position, Vector3 rotation, float period, bool[] buttons)
        {
            Position = position;
            Rotation = rotation;
            // The array reference is stored as given, so the caller and every reader share one
            // array, and later writes to its elements show through here.
            Buttons = buttons;
            Period = period;
        }

        public Vector3 Position { get; private set; }
        public Vector3 Rotation { get; private set; }
        /// <summary>
        /// Joystick2 passes an empty array, so Length can be 0.
        /// </summary>
        public bool[] Buttons { get; private set; }
        /// <summary>
        /// Joystick2 fills this with 0.001 times the device's Period, so 16 becomes 0.016.
        /// </summary>
        public float Period { get; private set; }
    }

    /// <summary>
    /// Mouse snapshot made of a Point, a wheel value and a MouseButtons flag set; the Mouse device
    /// builds one for each raw input event.
    /// </summary>
    public class MickeyMouseEventArgs : InputEventArgs
    {
        private Point _position;

        private int _wheel;

        private MouseButtons _buttons;

        public MickeyMouseEventArgs(Point position, int wheel, MouseButtons buttons)
        {
            _position = position;
            // Signed value: Mouse passes the raw wheel delta as a 16-bit signed number, so it can
            // be negative.
            _wheel = wheel;
            _buttons = buttons;
        }

        public Point Position
        {
            get { return _position; }
        }

        public int Wheel
        {
            get { return _wheel; }
        }

        public MouseButtons Buttons
        {
            get { return _buttons; }
        }
    }

    /// <summary>
    /// Keyboard snapshot of one key transition: the key, whether it is pressed, and the modifier
    /// flags at that moment.
    /// </summary>
    public class KeyboardEventArgs : InputEventArgs
    {
        private System.Windows.Forms.Keys _key;
        private bool _pressed;
        private ModifierKeys _modifiers;

        public KeyboardEventArgs(System.Windows.Forms.Keys key, bool pressed, ModifierKeys modifiers)
        {
            _key = key;
            _pressed = pressed;
            _modifiers = modifiers;
        }

        public System.Windows.Forms.Keys Key
        {
            get { return _key; }
        }

        public bool Pressed
        {
            // Keyboard sets this to true only for the raw pressed state, so a release reports
            // false.
            get { return _pressed; }
        }

        public ModifierKeys Modifiers
        {
            get { return _modifiers; }
        }

        /// <summary>
        /// Each Is...Down check masks a single bit of Modifiers, so combinations work: with
        /// Modifiers = Shift | Control (3), IsShiftDown and IsControlDown are true and IsAltDown is
        /// false.
        /// </summary>
        public bool IsAltDown
        {
            get { return (_modifiers & ModifierKeys.Alt) != ModifierKeys.None; }
        }

        public bool IsShiftDown
        {
            get { return (_modifiers & ModifierKeys.Shift) != ModifierKeys.None; }
        }

        public bool IsControlDown
        {
            get { return (_modifiers & ModifierKeys.Control) != ModifierKeys.None; }
        }

        /// <summary>
        /// 
        /// Just `=` and `+`, `-` and `_`, 0 to 9, a to z and `Space`,
        /// with Shift giving the upper variant.
        /// Any other key gives '\0'.
        /// </summary>
        public char KeyChar
        {
            get
            {
                // Shift is the only input consulted. Control, Alt and Pressed do not change the
                // result, so a key release returns the same character as the press, and Caps Lock
                // is not read.
                bool shift = IsShiftDown;
                switch (_key)
                {
                    // Letters depend on Shift alone: Keys.A gives 'a' without Shift and 'A' with
                    // it.
                    case System.Windows.Forms.Keys.A:
                        return shift ? 'A' : 'a';
                    case System.Windows.Forms.Keys.B:
                        return shift ? 'B' : 'b';
                    case System.Windows.Forms.Keys.C:
                        return shift ? 'C' : 'c';
                    case System.Windows.Forms.Keys.D:
                        return shift ? 'D' : 'd';
                    case System.Windows.Forms.Keys.E:
                        return shift ? 'E' : 'e';
                    case System.Windows.Forms.Keys.F:
                        return shift ? 'F' : 'f';
                    case System.Windows.Forms.Keys.G:
                        return shift ? 'G' : 'g';
                    case System.Windows.Forms.Keys.H:
                        return shift ? 'H' : 'h';
                    case System.Windows.Forms.Keys.I:
                        return shift ? 'I' : 'i';
                    case System.Windows.Forms.Keys.J:
                        return shift ? 'J' : 'j';
                    case System.Windows.Forms.Keys.K:
                        return shift ? 'K' : 'k';
                    case System.Windows.Forms.Keys.L:
                        return shift ? 'L' : 'l';
                    case System.Windows.Forms.Keys.M:
                        return shift ? 'M' : 'm';
                    case System.Windows.Forms.Keys.N:
                        return shift ? 'N' : 'n';
                    case System.Windows.Forms.Keys.O:
                        return shift ? 'O' : 'o';
                    case System.Windows.Forms.Keys.P:
                        return shift ? 'P' : 'p';
                    case System.Windows.Forms.Keys.Q:
                        return shift ? 'Q' : 'q';
                    case System.Windows.Forms.Keys.R:
                        return shift ? 'R' : 'r';
                    case System.Windows.Forms.Keys.S:
                        return shift ? 'S' : 's';
                    case System.Windows.Forms.Keys.T:
                        return shift ? 'T' : 't';
                    case System.Windows.Forms.Keys.U:
                        return shift ? 'U' : 'u';
                    case System.Windows.Forms.Keys.V:
                        return shift ? 'V' : 'v';
                    case System.Windows.Forms.Keys.W:
                        return shift ? 'W' : 'w';
                    case System.Windows.Forms.Keys.X:
                        return shift ? 'X' : 'x';
                    case System.Windows.Forms.Keys.Y:
                        return shift ? 'Y' : 'y';
                    case System.Windows.Forms.Keys.Z:
                        return shift ? 'Z' : 'z';
                    // The shifted digit symbols are fixed here and do not follow the active
                    // keyboard layout; for example, D2 with Shift always gives '@'.
                    case System.Windows.Forms.Keys.D0:
                        return shift ? ')' : '0';
                    case System.Windows.Forms.Keys.D1:
                        return shift ? '!' : '1';
                    case System.Windows.Forms.Keys.D2:
                        return shift ? '@' : '2';
                    case System.Windows.Forms.Keys.D3:
                        return shift ? '#' : '3';
                    case System.Windows.Forms.Keys.D4:
                        return shift ? '$' : '4';
                    case System.Windows.Forms.Keys.D5:
                        return shift ? '%' : '5';
                    case System.Windows.Forms.Keys.D6:
                        return shift ? '^' : '6';
                    case System.Windows.Forms.Keys.D7:
                        return shift ? '&' : '7';
                    case System.Windows.Forms.Keys.D8:
                        return shift ? '*' : '8';
                    case System.Windows.Forms.Keys.D9:
                        return shift ? '(' : '9';
                    // Space gives ' ' whether or not Shift is down.
                    case System.Windows.Forms.Keys.Space:
                        return ' ';
                    // The main-row keys give '+' and '_' with Shift, '=' and '-' without it;
                    // the numeric keypad Add and Subtract keys give '+' and '-' either way.
                    case System.Windows.Forms.Keys.Oemplus:
                        return shift ? '+' : '=';
                    case System.Windows.Forms.Keys.OemMinus:
                        return shift ? '_' : '-';
                    case System.Windows.Forms.Keys.Add:
                        return '+';
                    case System.Windows.Forms.Keys.Subtract:
                        return '-';
                }
                
                // Numeric keypad digits NumPad0 to NumPad9, function keys and the other
                // punctuation keys all end up here.
                return '\0';
            }

        }
    }
}
