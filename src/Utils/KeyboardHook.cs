using System;
using System.Windows.Forms;

namespace ValneTec.Utils
{
    /// <summary>
    /// One editor shortcut: KEY with the Control, Alt and Shift state given. EngageLocal sets a
    /// keyboard hook on the calling thread (the host's UI thread), so only keys typed into the host
    /// reach it; Pressed is raised on that thread while the hook runs, so handlers should only
    /// queue their work. Disengage (or Dispose) removes the hook.
    /// </summary>
    public class KeyboardHook : IDisposable
    {
        public bool Control { get; set; }
        public bool Alt { get; set; }
        public bool Shift { get; set; }
        public Keys KEY { get; set; }
        /// <summary>
        /// True lets the host still see the shortcut; false swallows it.
        /// </summary>
        public bool AllowPassThrough { get; set; } = true;
        /// <summary>
        /// False raises Pressed once while the keys are held; true raises it for every repeat.
        /// </summary>
        public bool AutoRepeat { get; set; }

        public event EventHandler Pressed;

        private IntPtr hHook = IntPtr.Zero;
        /// <summary>
        /// Kept in a field so the garbage collector cannot free the delegate native code calls.
        /// </summary>
        private API.HookProc hookProc;

        /// <summary>
        /// A second call while engaged keeps the hook already set.
        /// </summary>
        public void EngageLocal()
        {
            if (hHook != IntPtr.Zero) return;
            hookProc = new API.HookProc(KeyboardProc);
#pragma warning disable 618
            uint threadId = (uint)AppDomain.GetCurrentThreadId();
#pragma warning restore 618
            hHook = API.SetWindowsHookEx(API.WH_KEYBOARD, hookProc, IntPtr.Zero, threadId);
        }

        public void Disengage()
        {
            if (hHook == IntPtr.Zero) return;
            API.UnhookWindowsHookEx(hHook);
            hHook = IntPtr.Zero;
        }

        public void Dispose()
        {
            Disengage();
        }

        private static bool IsDown(int vk)
        {
            return (API.GetKeyState(vk) & 0x8000) != 0;
        }

        /// <summary>
        /// For WH_KEYBOARD, wParam is the virtual key and lParam the keystroke flags: bit 30 is set
        /// when the key was already down (a repeat), bit 31 when it is being released.
        /// </summary>
        private int KeyboardProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode == API.HC_ACTION && (Keys)(int)wParam == KEY
                && IsDown(API.VK_CONTROL) == Control && IsDown(API.VK_MENU) == Alt && IsDown(API.VK_SHIFT) == Shift)
            {
                long flags = lParam.ToInt64();
                bool bUp = (flags & 0x80000000) != 0;
                bool bRepeat = (flags & 0x40000000) != 0;
                if (!bUp && (AutoRepeat || !bRepeat))
                {
                    KeysEx keys = (KeysEx)KEY;
                    if (Control) keys |= KeysEx.Control;
                    if (Alt) keys |= KeysEx.Alt;
                    if (Shift) keys |= KeysEx.Shift;
                    Pressed?.Invoke(this, new KeyboardLockDownKeyPressedEventArgs(keys, KeyState.Down));
                }
                if (!AllowPassThrough) return 1;
            }
            return API.CallNextHookEx(hHook, nCode, wParam, lParam);
        }
    }
}
