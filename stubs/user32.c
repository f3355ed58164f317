/* Stand-in for user32.dll under Mono on Linux (built as libuser32.so beside App.exe):
   FindWindow walks the X11 window tree and returns the first window whose _NET_WM_NAME equals
   the title, else 0. The class name is not looked at. */
#include <X11/Xlib.h>
#include <stdint.h>
#include <string.h>

static int ignore_errors(Display *display, XErrorEvent *error)
{
    return 0;
}

static Window find(Display *display, Window window, Atom name, Atom utf8, const char *title)
{
    Atom type;
    int format;
    unsigned long count, after;
    unsigned char *value = NULL;
    if (XGetWindowProperty(display, window, name, 0, 1024, False, utf8, &type, &format, &count, &after, &value) == Success && value) {
        int same = strcmp((const char *)value, title) == 0;
        XFree(value);
        if (same)
            return window;
    }
    Window root, parent, *children = NULL, found = 0;
    unsigned int n;
    if (XQueryTree(display, window, &root, &parent, &children, &n)) {
        for (unsigned int i = 0; i < n && !found; i++)
            found = find(display, children[i], name, utf8, title);
        if (children)
            XFree(children);
    }
    return found;
}

intptr_t FindWindow(const char *lpClassName, const char *lpWindowName)
{
    Display *display = lpWindowName ? XOpenDisplay(NULL) : NULL;
    if (!display)
        return 0;
    XSetErrorHandler(ignore_errors);
    Window found = find(display, DefaultRootWindow(display), XInternAtom(display, "_NET_WM_NAME", False),
                        XInternAtom(display, "UTF8_STRING", False), lpWindowName);
    XCloseDisplay(display);
    return (intptr_t)found;
}
