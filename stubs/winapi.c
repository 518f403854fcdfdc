/*
 * STAND-IN: not Windows. Mono here has no user32.dll PostMessage and no kernel32.dll, so the
 * calls the program makes by P/Invoke come to this small library instead (mapped by the dllmap
 * entries of Belbenor.exe.config). PostMessage is delivered to the Mono window through X11, as
 * Mono's own PostMessage is; GetPrivateProfileString reads the INI file for real. The system
 * menu and window calls are plain stand-ins: there is no system menu here.
 */
#include <X11/Xlib.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <ctype.h>

typedef uint32_t UINT;

/* A ClientMessage with the atom _SWF_PostMessageAtom and data {hwnd, msg, wParam, lParam}. */
UINT PostMessage(intptr_t hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
    static Display *display;
    XEvent event;

    /* Windows posts a message for no window to the thread's queue, where no window sees it;
       X11 would take window 0 for the one under the pointer. */
    if (hwnd == 0)
        return 1;
    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    memset(&event, 0, sizeof(event));
    event.xclient.type = ClientMessage;
    event.xclient.send_event = True;
    event.xclient.window = (Window)hwnd;
    event.xclient.message_type = XInternAtom(display, "_SWF_PostMessageAtom", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = hwnd;
    event.xclient.data.l[1] = msg;
    event.xclient.data.l[2] = wParam;
    event.xclient.data.l[3] = lParam;
    if (!XSendEvent(display, (Window)hwnd, False, NoEventMask, &event))
        return 0;
    XFlush(display);
    return 1;
}

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

/* The value of key in [section] of the file, else the default; the count of characters copied. */
UINT GetPrivateProfileString(const char *section, const char *key, const char *def,
                             char *returned, UINT size, const char *file)
{
    char line[1024], current[256] = "", path[4096], *p;
    const char *value = def ? def : "";
    FILE *fp;

    /* the program names the file with Windows' backslashes */
    snprintf(path, sizeof(path), "%s", file);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    fp = fopen(path, "r");

    if (fp != NULL) {
        while (fgets(line, sizeof(line), fp) != NULL) {
            char *s = trim(line), *eq;
            if (*s == '[' && strchr(s, ']') != NULL) {
                *strchr(s, ']') = '\0';
                snprintf(current, sizeof(current), "%s", trim(s + 1));
            } else if ((eq = strchr(s, '=')) != NULL && strcasecmp(current, section) == 0) {
                *eq = '\0';
                if (strcasecmp(trim(s), key) == 0) {
                    value = trim(eq + 1);
                    break;
                }
            }
        }
    }
    if (size == 0)
        return 0;
    snprintf(returned, size, "%s", value);
    if (fp != NULL)
        fclose(fp);
    return (UINT)strlen(returned);
}

UINT GetSystemMenu(intptr_t hWnd, int bRevert) { return 1; }
UINT GetMenuItemCount(UINT hMenu) { return 2; }
UINT InsertMenu(UINT hMenu, UINT uPosition, UINT uFlags, UINT uIDNewItem, const char *item) { return 1; }
UINT DeleteMenu(UINT hMenu, UINT uPosition, UINT uFlags) { return 1; }
UINT RemoveMenu(intptr_t hMenu, UINT nPosition, UINT wFlags) { return 1; }
int ShowWindow(intptr_t hWnd, int nCmdShow) { return 1; }
int SetForegroundWindow(intptr_t hWnd) { return 1; }
int IsIconic(intptr_t hWnd) { return 0; }
