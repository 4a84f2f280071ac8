/*
 * Stand-in for Windows' user32.dll, which Linux does not have: only the two functions that
 * ObEyUtility.CloseButton declares. Each window gets a system menu that holds one item,
 * SC_CLOSE, and this file keeps whether that item is enabled or grayed; nothing is drawn.
 * Built as libuser32.so beside ObEyUtility.dll, where Mono looks for "user32.dll".
 */
#include <stddef.h>

#define SC_CLOSE 0xF060
#define MAX_WINDOWS 256

static void *windows[MAX_WINDOWS];
static int close_state[MAX_WINDOWS];
static int window_count;

/* The menu handle of a window is its slot number plus one, so 0 stands for no menu. */
int GetSystemMenu(void *hWnd, int revert)
{
    int i;
    if (hWnd == NULL)
        return 0;
    for (i = 0; i < window_count; i++)
        if (windows[i] == hWnd)
            return i + 1;
    if (window_count == MAX_WINDOWS)
        return 0;
    windows[window_count] = hWnd;
    close_state[window_count] = 0;
    return ++window_count;
}

/* Sets the close item to MF_ENABLED (0) or MF_GRAYED (1) and returns its state from before. */
int EnableMenuItem(int menu, int id, int enable)
{
    int before;
    if (menu < 1 || menu > window_count || id != SC_CLOSE)
        return -1;
    before = close_state[menu - 1];
    close_state[menu - 1] = enable & 1;
    return before;
}
