/* Stand-in for the Windows user32.dll entry points the program calls (mapped in App.config):
 * GetAsyncKeyState (key and mouse-button state read from the X server), SetForegroundWindow
 * (raises and activates the window's top-level X window) and AnimateWindow (no animation: the
 * caller shows or hides the control itself, so it only reports success), SystemParametersInfo
 * (only SPI_SETSCREENSAVEACTIVE: the X screen saver off and on again).
 * Xlib is loaded at run time (libX11.so.6), so no X headers are needed to build; without an
 * X display no key is down and no window can be brought to the front. Window handles under
 * Mono's Windows Forms are X window ids. */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <string.h>

typedef unsigned long XID;
typedef void Display;
typedef struct {
    int type;
    unsigned long serial;
    int send_event;
    Display *display;
    XID window;
    XID message_type;
    int format;
    long l[5];
} XClientMessageEvent;
typedef union { int type; XClientMessageEvent xclient; long pad[24]; } XEvent;
typedef int (*XErrorHandler)(Display *, void *);

static struct {
    Display *(*OpenDisplay)(const char *);
    int (*QueryKeymap)(Display *, char[32]);
    unsigned char (*KeysymToKeycode)(Display *, XID);
    int (*QueryPointer)(Display *, XID, XID *, XID *, int *, int *, int *, int *, unsigned *);
    XID (*DefaultRootWindow)(Display *);
    int (*QueryTree)(Display *, XID, XID *, XID *, XID **, unsigned *);
    int (*Free)(void *);
    XID (*InternAtom)(Display *, const char *, int);
    int (*GetWindowProperty)(Display *, XID, XID, long, long, int, XID, XID *, int *,
                             unsigned long *, unsigned long *, unsigned char **);
    int (*RaiseWindow)(Display *, XID);
    int (*SendEvent)(Display *, XID, int, long, XEvent *);
    int (*Sync)(Display *, int);
    XErrorHandler (*SetErrorHandler)(XErrorHandler);
    int (*GetScreenSaver)(Display *, int *, int *, int *, int *);
    int (*SetScreenSaver)(Display *, int, int, int, int);
} x;
static Display *dpy;
static int tried;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* Opens our own connection to the X server once; returns NULL when there is none. */
static Display *display(void)
{
    if (tried) return dpy;
    tried = 1;
    void *lib = dlopen("libX11.so.6", RTLD_NOW | RTLD_LOCAL);
    if (!lib) return NULL;
#define SYM(f) if (!(*(void **)&x.f = dlsym(lib, "X" #f))) return NULL
    SYM(OpenDisplay); SYM(QueryKeymap); SYM(KeysymToKeycode); SYM(QueryPointer);
    SYM(DefaultRootWindow); SYM(QueryTree); SYM(Free); SYM(InternAtom);
    SYM(GetWindowProperty); SYM(RaiseWindow); SYM(SendEvent); SYM(Sync); SYM(SetErrorHandler);
    SYM(GetScreenSaver); SYM(SetScreenSaver);
#undef SYM
    dpy = x.OpenDisplay(NULL);
    return dpy;
}

/* X key symbols of a Windows virtual-key code (up to three, 0-terminated). */
static void keysyms(int vk, XID out[4])
{
    memset(out, 0, 4 * sizeof(XID));
    if (vk >= '0' && vk <= '9') { out[0] = vk; return; }
    if (vk >= 'A' && vk <= 'Z') { out[0] = vk - 'A' + 'a'; return; }
    if (vk >= 0x60 && vk <= 0x69) { out[0] = 0xffb0 + (vk - 0x60); return; } /* numpad 0-9 */
    if (vk >= 0x6A && vk <= 0x6F) { out[0] = 0xffaa + (vk - 0x6A); return; } /* numpad * + , - . / */
    if (vk >= 0x70 && vk <= 0x87) { out[0] = 0xffbe + (vk - 0x70); return; } /* F1-F24 */
    switch (vk) {
    case 0x08: out[0] = 0xff08; break;                                   /* Back */
    case 0x09: out[0] = 0xff09; break;                                   /* Tab */
    case 0x0D: out[0] = 0xff0d; out[1] = 0xff8d; break;                  /* Return */
    case 0x10: out[0] = 0xffe1; out[1] = 0xffe2; break;                  /* Shift */
    case 0x11: out[0] = 0xffe3; out[1] = 0xffe4; break;                  /* Control */
    case 0x12: out[0] = 0xffe9; out[1] = 0xffea; out[2] = 0xfe03; break; /* Menu (Alt) */
    case 0x13: out[0] = 0xff13; break;                                   /* Pause */
    case 0x14: out[0] = 0xffe5; break;                                   /* Capital */
    case 0x1B: out[0] = 0xff1b; break;                                   /* Escape */
    case 0x20: out[0] = 0x20; break;                                     /* Space */
    case 0x21: out[0] = 0xff55; break;                                   /* Prior */
    case 0x22: out[0] = 0xff56; break;                                   /* Next */
    case 0x23: out[0] = 0xff57; break;                                   /* End */
    case 0x24: out[0] = 0xff50; break;                                   /* Home */
    case 0x25: out[0] = 0xff51; break;                                   /* Left */
    case 0x26: out[0] = 0xff52; break;                                   /* Up */
    case 0x27: out[0] = 0xff53; break;                                   /* Right */
    case 0x28: out[0] = 0xff54; break;                                   /* Down */
    case 0x2D: out[0] = 0xff63; break;                                   /* Insert */
    case 0x2E: out[0] = 0xffff; break;                                   /* Delete */
    case 0x5B: out[0] = 0xffeb; break;                                   /* LWin */
    case 0x5C: out[0] = 0xffec; break;                                   /* RWin */
    case 0x90: out[0] = 0xff7f; break;                                   /* NumLock */
    case 0x91: out[0] = 0xff14; break;                                   /* Scroll */
    case 0xA0: out[0] = 0xffe1; break;                                   /* LShift */
    case 0xA1: out[0] = 0xffe2; break;                                   /* RShift */
    case 0xA2: out[0] = 0xffe3; break;                                   /* LControl */
    case 0xA3: out[0] = 0xffe4; break;                                   /* RControl */
    case 0xA4: out[0] = 0xffe9; break;                                   /* LMenu */
    case 0xA5: out[0] = 0xffea; out[1] = 0xfe03; break;                  /* RMenu (AltGr) */
    }
}

/* Bit 0x8000 is set while the key or mouse button is down. */
int16_t GetAsyncKeyState(int vk)
{
    int down = 0;
    pthread_mutex_lock(&lock);
    Display *d = display();
    if (d && (vk == 0x01 || vk == 0x02 || vk == 0x04)) {
        XID root, child;
        int rx, ry, wx, wy;
        unsigned mask = 0;
        x.QueryPointer(d, x.DefaultRootWindow(d), &root, &child, &rx, &ry, &wx, &wy, &mask);
        down = mask & (vk == 0x01 ? 1u << 8 : vk == 0x02 ? 1u << 10 : 1u << 9);
    } else if (d) {
        char keys[32];
        XID syms[4];
        keysyms(vk, syms);
        x.QueryKeymap(d, keys);
        for (int i = 0; syms[i] && !down; i++) {
            unsigned char kc = x.KeysymToKeycode(d, syms[i]);
            down = kc && (keys[kc / 8] & (1 << (kc % 8)));
        }
    }
    pthread_mutex_unlock(&lock);
    return down ? (int16_t)0x8000 : 0;
}

static int bad_window;
static int ignore_error(Display *d, void *e) { (void)d; (void)e; bad_window = 1; return 0; }

int SetForegroundWindow(void *hwnd)
{
    pthread_mutex_lock(&lock);
    Display *d = display();
    int ok = 0;
    if (d && hwnd) {
        /* Errors for a window that is gone are caught here, not by the process-wide handler. */
        XErrorHandler old = x.SetErrorHandler(ignore_error);
        bad_window = 0;
        XID w = (XID)(uintptr_t)hwnd, root = 0, parent = 0, *kids = NULL, client = 0;
        XID wm_state = x.InternAtom(d, "WM_STATE", 0);
        unsigned n;
        /* Climb to the child of the root; the client top level is the first with WM_STATE. */
        while (x.QueryTree(d, w, &root, &parent, &kids, &n)) {
            if (kids) x.Free(kids);
            if (!client) {
                XID type = 0;
                int format;
                unsigned long items, rest;
                unsigned char *data = NULL;
                if (x.GetWindowProperty(d, w, wm_state, 0, 0, 0, 0, &type, &format, &items, &rest,
                                        &data) == 0 && type) client = w;
                if (data) x.Free(data);
            }
            if (!parent || parent == root) break;
            w = parent;
        }
        if (root) {
            x.RaiseWindow(d, w);
            XEvent ev;
            memset(&ev, 0, sizeof ev);
            ev.xclient.type = 33; /* ClientMessage */
            ev.xclient.send_event = 1;
            ev.xclient.window = client ? client : w;
            ev.xclient.message_type = x.InternAtom(d, "_NET_ACTIVE_WINDOW", 0);
            ev.xclient.format = 32;
            ev.xclient.l[0] = 1; /* request from an application */
            x.SendEvent(d, root, 0, (1L << 19) | (1L << 20), &ev); /* SubstructureNotify|Redirect */
        }
        x.Sync(d, 0);
        ok = root && !bad_window;
        x.SetErrorHandler(old);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int AnimateWindow(void *hwnd, int time, int flags)
{
    (void)time;
    (void)flags;
    return hwnd != NULL;
}

/* SPI_SETSCREENSAVEACTIVE (0x11): uiParam 0 switches the screen saver off, otherwise back on with
 * the timeout it had (or the server default). Other actions are not supported (FALSE). */
static int saved_timeout;
int SystemParametersInfo(unsigned action, unsigned param, void *pv, unsigned winini)
{
    (void)pv;
    (void)winini;
    if (action != 0x11) return 0;
    pthread_mutex_lock(&lock);
    Display *d = display();
    int ok = 0;
    if (d) {
        int timeout, interval, blanking, exposures;
        x.GetScreenSaver(d, &timeout, &interval, &blanking, &exposures);
        if (!param) {
            if (timeout) saved_timeout = timeout;
            timeout = 0;
        } else
            timeout = saved_timeout ? saved_timeout : -1;
        x.SetScreenSaver(d, timeout, interval, blanking, exposures);
        x.Sync(d, 0);
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int SystemParametersInfoA(unsigned action, unsigned param, void *pv, unsigned winini)
{
    return SystemParametersInfo(action, param, pv, winini);
}

