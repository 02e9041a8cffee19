/* Stand-in of the Windows User32 library for Mono: only SetFocus, which the borehole editor calls
   when it closes. There is no Windows focus to move, so it does nothing and returns no window. */
void *SetFocus(void *hWnd)
{
    (void)hWnd;
    return 0;
}
