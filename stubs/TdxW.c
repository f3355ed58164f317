/* Stand-in for the trading terminal TdxW.exe: an X11 window titled like the real terminal,
   open until the process is killed. Built with gcc -lX11 to TdxW.exe beside App.exe. */
#include <X11/Xlib.h>
#include <string.h>

int main(void)
{
    const char *title = "操盘软件富赢版V10.2";
    Display *display = XOpenDisplay(NULL);
    if (!display)
        return 1;
    Window window = XCreateSimpleWindow(display, DefaultRootWindow(display), 0, 0, 400, 300, 0, 0, 0xffffff);
    XChangeProperty(display, window, XInternAtom(display, "_NET_WM_NAME", False), XInternAtom(display, "UTF8_STRING", False),
                    8, PropModeReplace, (const unsigned char *)title, strlen(title));
    XMapWindow(display, window);
    for (;;) {
        XEvent event;
        XNextEvent(display, &event);
    }
}
