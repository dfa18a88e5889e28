/* Stand-in for Windows' user32.dll hot keys (RegisterHotKey, UnregisterHotKey) on X11, for Mono.
 * A hot key is a key grab on the X root window; a thread reads the grabbed presses and posts
 * WM_HOTKEY to the registering window as Mono's Windows Forms posts messages on X11. */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <pthread.h>
#include <errno.h>

#define WM_HOTKEY 0x0312
#define MAX_HOTKEYS 64
#define MODIFIERS (Mod1Mask | ControlMask | ShiftMask | Mod4Mask)

struct hotkey
{
    Window hwnd;
    int id;
    unsigned int modifiers;
    KeyCode keycode;
    long lparam;
};

static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
static struct hotkey hotkeys[MAX_HOTKEYS];
static int count;
static Display *display;
static pthread_mutex_t mutex = PTHREAD_MUTEX_INITIALIZER;
static XErrorHandler other_handler;
static volatile int grab_failed;

/* An error on our own connection during a grab is a BadAccess: another X client holds the key. Others go on to Mono's handler. */
static int on_error(Display *from, XErrorEvent *error)
{
    if (from != display)
        return other_handler(from, error);
    grab_failed = 1;
    return 0;
}

static int grab(struct hotkey *key, int on)
{
    Window root = DefaultRootWindow(display);
    grab_failed = 0;
    for (int i = 0; i < 4; i++)
        if (on)
            XGrabKey(display, key->keycode, key->modifiers | lock_masks[i], root, False, GrabModeAsync, GrabModeAsync);
        else
            XUngrabKey(display, key->keycode, key->modifiers | lock_masks[i], root);
    XSync(display, False);
    int failed = grab_failed;
    if (on && failed)
        grab(key, 0);
    return !failed;
}

static void *read_presses(void *unused)
{
    Atom post_atom = XInternAtom(display, "_SWF_PostMessageAtom", False);
    XEvent event;
    for (;;)
    {
        XNextEvent(display, &event);
        if (event.type != KeyPress)
            continue;
        pthread_mutex_lock(&mutex);
        for (int i = 0; i < count; i++)
        {
            if (hotkeys[i].keycode != event.xkey.keycode || hotkeys[i].modifiers != (event.xkey.state & MODIFIERS))
                continue;
            XEvent message = { 0 };
            message.xclient.type = ClientMessage;
            message.xclient.window = hotkeys[i].hwnd;
            message.xclient.message_type = post_atom;
            message.xclient.format = 32;
            message.xclient.data.l[0] = hotkeys[i].hwnd;
            message.xclient.data.l[1] = WM_HOTKEY;
            message.xclient.data.l[2] = hotkeys[i].id;
            message.xclient.data.l[3] = hotkeys[i].lparam;
            XSendEvent(display, hotkeys[i].hwnd, False, NoEventMask, &message);
        }
        XFlush(display);
        pthread_mutex_unlock(&mutex);
    }
    return NULL;
}

static KeySym keysym_of(int vk)
{
    if (vk >= 0x60 && vk <= 0x69)
        return XK_KP_0 + (vk - 0x60);
    if (vk >= 0x70 && vk <= 0x87)
        return XK_F1 + (vk - 0x70);
    return vk;
}

int RegisterHotKey(void *hWnd, int id, int fsModifiers, int vk)
{
    pthread_t thread;
    int registered = 0;
    pthread_mutex_lock(&mutex);
    if (!display)
    {
        XInitThreads();
        display = XOpenDisplay(NULL);
        if (display)
        {
            other_handler = XSetErrorHandler(on_error);
            pthread_create(&thread, NULL, read_presses, NULL);
        }
    }
    struct hotkey key = { (Window) hWnd, id, 0, 0, (fsModifiers & 0xF) | ((long) vk << 16) };
    key.modifiers = (fsModifiers & 1 ? Mod1Mask : 0) | (fsModifiers & 2 ? ControlMask : 0) |
                    (fsModifiers & 4 ? ShiftMask : 0) | (fsModifiers & 8 ? Mod4Mask : 0);
    if (display && count < MAX_HOTKEYS && (key.keycode = XKeysymToKeycode(display, keysym_of(vk))))
    {
        registered = 1;
        for (int i = 0; i < count; i++)
            if (hotkeys[i].keycode == key.keycode && hotkeys[i].modifiers == key.modifiers)
                registered = 0;
        if (registered && (registered = grab(&key, 1)))
            hotkeys[count++] = key;
    }
    if (!registered)
        errno = 1409; /* ERROR_HOTKEY_ALREADY_REGISTERED, read back as the last Win32 error */
    pthread_mutex_unlock(&mutex);
    return registered;
}

int UnregisterHotKey(void *hWnd, int id)
{
    int found = 0;
    pthread_mutex_lock(&mutex);
    for (int i = 0; i < count && !found; i++)
        if (hotkeys[i].hwnd == (Window) hWnd && hotkeys[i].id == id)
        {
            found = 1;
            grab(&hotkeys[i], 0);
            hotkeys[i] = hotkeys[--count];
        }
    pthread_mutex_unlock(&mutex);
    return found;
}
