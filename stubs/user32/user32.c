/*
 * Stand-in for User32.dll's PrintWindow (see ../../README.md), built as libUser32.so so that
 * Mono finds it for [DllImport("User32.dll")]. There is no window content to copy here: it draws
 * nothing and returns false (0), so a captured image stays blank and keeps the browser's size.
 */
int PrintWindow(void *hwnd, void *hdc, unsigned int flags)
{
    (void)hwnd;
    (void)hdc;
    (void)flags;
    return 0;
}
