/*
 * Stand-in for the Win32 calls in src/Libraries/WinAPI.cs (user32.dll and gdi32.dll), which
 * Mono does not have. The program's .config maps both DLLs here. There is no window manager
 * behind it: each call does nothing and answers success, with a non-null handle where one is
 * asked for.
 */
#include <stdint.h>

typedef intptr_t handle;

int ReleaseCapture(void) { return 1; }

handle SendMessage(handle hwnd, unsigned int msg, int wparam, int lparam) { return 0; }

handle GetDC(handle hwnd) { return 1; }

int ReleaseDC(handle hwnd, handle hdc) { return 1; }

handle CreateCompatibleDC(handle hdc) { return 1; }

int DeleteDC(handle hdc) { return 1; }

handle SelectObject(handle hdc, handle object) { return 1; }

int DeleteObject(handle object) { return 1; }

int UpdateLayeredWindow(handle hwnd, handle hdc_dst, void *pt_dst, void *size, handle hdc_src,
                        void *pt_src, int key, void *blend, int flags) { return 1; }
