/* Stand-in for the Windows user32.dll, built as libuser32.so into the executable's folder, where
 * Mono finds it for [DllImport("user32.dll")]. There is no Windows session here: the caret calls
 * succeed, and ExitWindowsEx writes what it was asked to do to standard error. */
#include <stdio.h>

int CreateCaret(void *window, void *bitmap, int width, int height)
{
	return 1;
}

int ShowCaret(void *window)
{
	return 1;
}

int ExitWindowsEx(int flags, int reason)
{
	fprintf(stderr, "ExitWindowsEx flags=%d reason=%d\n", flags, reason);
	fflush(stderr);
	return 1;
}
