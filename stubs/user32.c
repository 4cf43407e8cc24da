/* Stand-in for Windows' user32 on X, not the real library: GetWindowInfo only, where a window
   handle is an X window id on the display that DISPLAY names. */
#include <X11/Xlib.h>

typedef struct { int left, top, right, bottom; } RECT;

/* The layout of WindowInfo in src/window_functions.cs (60 bytes). */
typedef struct {
    unsigned int cbSize;
    RECT rcWindow, rcClient;
    unsigned int dwStyle, dwExStyle, dwWindowStatus, cxWindowBorders, cyWindowBorders;
    unsigned short atomWindowType, wCreatorVersion;
} WINDOWINFO;

/* A bad window id makes the call fail instead of ending the process. */
static int ignore_error(Display *display, XErrorEvent *error)
{
    return 0;
}

int GetWindowInfo(Window hwnd, WINDOWINFO *wi)
{
    Display *display = XOpenDisplay(NULL);
    XWindowAttributes attributes;
    Window child;
    int x, y, found;

    if (!display)
        return 0;
    XSetErrorHandler(ignore_error);
    found = XGetWindowAttributes(display, hwnd, &attributes)
        && XTranslateCoordinates(display, hwnd, attributes.root, 0, 0, &x, &y, &child);
    if (found) {
        int border = attributes.border_width;
        wi->rcClient = (RECT){ x, y, x + attributes.width, y + attributes.height };
        wi->rcWindow = (RECT){ x - border, y - border,
                               x + attributes.width + border, y + attributes.height + border };
        wi->cxWindowBorders = wi->cyWindowBorders = border;
    }
    XCloseDisplay(display);
    return found;
}
