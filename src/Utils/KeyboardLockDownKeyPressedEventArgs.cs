/*
 * Event data carrying a pressed key and its state, both set by the constructor and read-only to
 * handlers.
 */
using System;
using System.Windows.Forms;

namespace ValneTec.Utils
{
    public class KeyboardLockDownKeyPressedEventArgs : EventArgs
    {
        public KeyboardLockDownKeyPressedEventArgs(KeysEx keys, KeyState state)
        {
            Keys = keys;
            State = state;
        }

        public KeysEx Keys { get; private set; }
        public KeyState State { get; private set; }
    }
}
