/*
 * Stand-in for the parts of Windows' user32.dll that the add-in calls, for running it under Mono
 * on a system without Windows. ValneTec.dll.config maps user32.dll here. Every call is accepted:
 * hooks are registered (each gets its own handle) and never fire, window queries find no window
 * and return empty values, and calls that act on a window do nothing.
 *
 * Built by src/ValneTec.csproj with: gcc -shared -fPIC -o libvalnetec_user32.so user32.c
 */
#include <stdint.h>
#include <string.h>

typedef void *HANDLE;
typedef int32_t BOOL;

typedef struct { int32_t left, top, right, bottom; } RECT;

static intptr_t next_hook = 0;

/* Hooks: SetWindowsHookEx, UnhookWindowsHookEx, CallNextHookEx. */
HANDLE SetWindowsHookEx(int32_t idHook, void *lpfn, HANDLE hMod, uint32_t dwThreadId)
{
    return (HANDLE)(++next_hook);
}

BOOL UnhookWindowsHookEx(HANDLE hhk)
{
    return 1;
}

int32_t CallNextHookEx(HANDLE hhk, int32_t nCode, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

/* Keys: no key is held. */
int16_t GetKeyState(int32_t nVirtKey)
{
    return 0;
}

/* Windows: none is found, none has a thread, a parent or a size. */
uint32_t GetWindowThreadProcessId(HANDLE hWnd, uint32_t *lpdwProcessId)
{
    if (lpdwProcessId) *lpdwProcessId = 0;
    return 0;
}

HANDLE GetParent(HANDLE hWnd)
{
    return 0;
}

BOOL GetClientRect(HANDLE hWnd, RECT *lpRect)
{
    if (lpRect) memset(lpRect, 0, sizeof(RECT));
    return 1;
}

HANDLE FindWindowW(const uint16_t *lpClassName, const uint16_t *lpWindowName)
{
    return 0;
}

HANDLE FindWindow(const char *lpClassName, const char *lpWindowName)
{
    return 0;
}

BOOL IsIconic(HANDLE hWnd)
{
    return 0;
}

BOOL ShowWindow(HANDLE hWnd, int32_t nCmdShow)
{
    return 0;
}

BOOL SetForegroundWindow(HANDLE hWnd)
{
    return 0;
}

/* Dragging a borderless form by its client area (FrmLoops). */
BOOL ReleaseCapture(void)
{
    return 1;
}

intptr_t SendMessage(HANDLE hWnd, uint32_t Msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}
