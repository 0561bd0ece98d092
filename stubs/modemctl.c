/*
 * Stands in for the modem-control lines of a serial port on a pseudo-terminal.
 * Mono's SerialPort.Open() reads and sets DTR/RTS with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC,
 * which a pseudo-terminal refuses with ENOTTY. Loaded with LD_PRELOAD, this ioctl() passes every
 * request to the real one and, only when one of those four fails with ENOTTY, answers success:
 * TIOCMGET reports DSR, CTS and CD (carrier) present plus the DTR/RTS last set on that descriptor.
 * Build: gcc -shared -fPIC -O2 -o libmodemctl.so modemctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

#define MAX_FD 1024

typedef int (*ioctl_fn)(int, unsigned long, ...);

/* DTR/RTS as set through this library, per descriptor */
static int lines[MAX_FD];

int ioctl(int fd, unsigned long request, ...)
{
	static ioctl_fn real_ioctl;
	va_list ap;
	void *arg;
	int saved, *bits, own;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);

	if (!real_ioctl)
		real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

	saved = errno;
	if (real_ioctl(fd, request, arg) == 0)
		return 0;
	if (errno != ENOTTY || (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC))
		return -1;

	bits = (int *)arg;
	own = (fd >= 0 && fd < MAX_FD) ? lines[fd] : 0;
	switch (request) {
	case TIOCMGET:
		if (bits)
			*bits = own | TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
		break;
	case TIOCMSET:
		own = bits ? (*bits & (TIOCM_DTR | TIOCM_RTS)) : 0;
		break;
	case TIOCMBIS:
		own |= bits ? (*bits & (TIOCM_DTR | TIOCM_RTS)) : 0;
		break;
	case TIOCMBIC:
		own &= bits ? ~*bits : ~0;
		break;
	}
	if (fd >= 0 && fd < MAX_FD)
		lines[fd] = own;
	errno = saved;
	return 0;
}
