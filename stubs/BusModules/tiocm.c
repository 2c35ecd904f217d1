/* Part of the bus-module stand-in (stubs/BusModules), preloaded into the program (LD_PRELOAD).
   A pseudo-terminal has no modem lines: ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail on it with
   ENOTTY, and Mono's SerialPort then cannot open it. On such a terminal these calls succeed here
   (TIOCMGET reports DSR, CTS and CD up). And what a pseudo-terminal holds as output is already the
   stand-in's unread input (on a line it would have been sent): flushing the output of one does
   nothing. Every other call goes to the C library unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return r;
}

int tcflush(int fd, int queue)
{
    static int (*real)(int, int);
    if (!real) real = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    const char *name = ttyname(fd);
    if (queue == TCOFLUSH && name && strncmp(name, "/dev/pts/", 9) == 0) return 0;
    return real(fd, queue);
}
