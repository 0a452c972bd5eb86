/* Stand-in for the Windows libraries user32.dll, advapi32.dll and kernel32.dll, built as libuser32.so,
 * libadvapi32.so and libkernel32.so into the executable's folder, where Mono finds them for
 * [DllImport("user32.dll")] and the others. There is no Windows session here: the caret calls succeed,
 * the process token takes any privilege, and ExitWindowsEx (log off, shut down) writes what it was
 * asked to do to standard error. */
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

/* kernel32: the pseudo handle that stands for the current process. */
void *GetCurrentProcess(void)
{
	return (void *)-1;
}

/* advapi32: the token of a process is the process itself; no privilege is kept or refused. */
int OpenProcessToken(void *process, int access, void **token)
{
	*token = process;
	return 1;
}

int LookupPrivilegeValue(const char *host, const char *name, long long *luid)
{
	return 1;
}

int AdjustTokenPrivileges(void *token, int disableAll, void *newState, int length, void *previous, void *returnLength)
{
	return 1;
}
