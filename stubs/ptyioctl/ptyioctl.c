/*
 * Preload shim for pty modem-line ioctls (a stand-in, not part of Final_DMM).
 *
 * The stand-in meters (stubs/Meter) sit on pseudo-terminals. Mono's SerialPort.Open() sets the
 * DTR and RTS lines through libMonoPosixHelper's set_signal(), which calls ioctl(TIOCMGET) and
 * ioctl(TIOCMSET). A pty has no modem lines and answers ENOTTY ("Inappropriate ioctl for
 * device"), so Open() throws. Loaded with LD_PRELOAD, this library lets TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC succeed on a terminal that refuses them: it keeps the line bits of each
 * descriptor itself (DTR and RTS as set, CTS, DSR and CD always on). Every other call, and every
 * call the kernel accepts, goes to the real ioctl unchanged.
 *
 * Built by stubs/meters.sh: gcc -shared -fPIC -o ptyioctl.so ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

#define MAX_FD 1024

static int (*real_ioctl)(int, unsigned long, void *);
static int lines[MAX_FD];
static unsigned char known[MAX_FD];

int ioctl(int fd, unsigned long request, ...)
{
	va_list ap;
	void *arg;
	int r, *bits;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);

	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	r = real_ioctl(fd, request, arg);
	if (r == 0 || (errno != ENOTTY && errno != EINVAL) || fd < 0 || fd >= MAX_FD)
		return r;
	if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
		return r;
	if (!isatty(fd)) {
		errno = ENOTTY;
		return -1;
	}

	if (!known[fd]) {
		lines[fd] = TIOCM_DTR | TIOCM_RTS;
		known[fd] = 1;
	}
	bits = (int *)arg;
	switch (request) {
	case TIOCMGET:
		*bits = lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
		break;
	case TIOCMSET:
		lines[fd] = *bits & (TIOCM_DTR | TIOCM_RTS);
		break;
	case TIOCMBIS:
		lines[fd] |= *bits & (TIOCM_DTR | TIOCM_RTS);
		break;
	case TIOCMBIC:
		lines[fd] &= ~*bits;
		break;
	}
	return 0;
}
