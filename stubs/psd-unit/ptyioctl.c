/*
 * Part of the 12-62 PSD unit stand-in: an LD_PRELOAD library that lets Mono's SerialPort open the
 * pseudo-terminal the stand-in sits behind. Mono sets the modem lines (DTR, RTS) with ioctls that
 * a pseudo-terminal refuses with ENOTTY; those calls are answered as done, with no lines set.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list args;
	void *arg;
	int result;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY &&
	    (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMGET || request == TIOCMSET))
	{
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return result;
}
