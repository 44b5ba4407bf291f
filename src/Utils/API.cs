using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ValneTec.Utils
{
    /// <summary>
    /// The Win32 calls, structures and constants the add-in uses: the host thread's message hooks,
    /// the keyboard hook, window sizes and bringing a window to the front.
    /// </summary>
    public static class API
    {
        public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        public const int WH_KEYBOARD = 2;
        public const int WH_GETMESSAGE = 3;
        public const int WH_CALLWNDPROC = 4;
        public const int HC_ACTION = 0;
        public const int PM_REMOVE = 1;
        public const int SW_SHOW = 5;
        public const int SW_RESTORE = 9;
        public const int VK_SHIFT = 0x10;
        public const int VK_CONTROL = 0x11;
        public const int VK_MENU = 0x12;
        public const uint WM_ERASEBKGND = 0x0014;
        public const uint LVM_SETBKIMAGEA = 0x1044;
        public const uint LVM_GETBKIMAGEA = 0x1045;

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        /// <summary>
        /// The MSG a WH_GETMESSAGE hook gets through lParam.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MSG_STRUCT
        {
            public IntPtr hwnd;
            public uint message;
            public IntPtr wParam;
            public IntPtr lParam;
            public uint time;
            public POINT pt;
        }

        /// <summary>
        /// The CWPSTRUCT a WH_CALLWNDPROC hook gets through lParam.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CWPSTRUCT
        {
            public IntPtr lParam;
            public IntPtr wParam;
            public uint message;
            public IntPtr hwnd;
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        public static extern int CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// Brings the top-level window with this caption to the front, restoring it first when it
        /// is minimized. Nothing happens when no window has the caption.
        /// </summary>
        public static void ShowWindow(string windowCaption)
        {
            IntPtr hWnd = FindWindow(null, windowCaption);
            if (hWnd == IntPtr.Zero) return;
            ShowWindow(hWnd, IsIconic(hWnd) ? SW_RESTORE : SW_SHOW);
            SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// Points per screen pixel: 72 / the screen's DPI, e.g. 0.75 at 96 DPI.
        /// </summary>
        public static double GetPointsPerPixel()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                return 72.0 / g.DpiX;
            }
        }
    }
}
