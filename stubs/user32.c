/*
 * Stand-in for user32.dll, a Windows system library that Linux lacks.
 * MyTreeViewCore calls GetScrollInfo and SetScrollInfo to keep the tree's scroll position across
 * a reload. Built with gcc into libuser32.so beside the assemblies that use ToolLib, where Mono
 * finds it. Both return 0: no scroll information.
 */
int GetScrollInfo(void *hwnd, int bar, void *info)
{
    return 0;
}

int SetScrollInfo(void *hwnd, int bar, void *info, int redraw)
{
    return 0;
}
