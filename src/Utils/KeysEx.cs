using System;

namespace ValneTec.Utils
{
    /// <summary>
    /// A key with the modifiers held with it, in the bit layout of System.Windows.Forms.Keys: the
    /// key code in the low 16 bits and the modifier flags above.
    /// </summary>
    [Flags]
    public enum KeysEx
    {
        None = 0,
        KeyCode = 0xFFFF,
        Shift = 0x10000,
        Control = 0x20000,
        Alt = 0x40000,
    }

    /// <summary>
    /// Whether a key went down or came up.
    /// </summary>
    public enum KeyState
    {
        Down,
        Up,
    }
}
