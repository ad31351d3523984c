/*
 * Part of the stand-in for a weighing indicator on a serial port (see scale.c): a library for
 * LD_PRELOAD in the station that reads the stand-in. Mono's SerialPort sets the modem lines (DTR,
 * RTS) when it opens a port, and a pseudo-terminal refuses those ioctls ("Inappropriate ioctl for
 * device"), so the open fails. Here the modem-line ioctls that a terminal refuses succeed on lines
 * kept in this process, as a serial port would keep them; every other call goes to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (next == NULL)
    {
        next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = next(fd, request, arg);
    if (result == -1 && errno == ENOTTY && isatty(fd))
    {
        switch (request)
        {
        case TIOCMGET:
            *(int *)arg = lines;
            return 0;
        case TIOCMSET:
            lines = *(int *)arg;
            return 0;
        case TIOCMBIS:
            lines |= *(int *)arg;
            return 0;
        case TIOCMBIC:
            lines &= ~*(int *)arg;
            return 0;
        }
    }
    return result;
}
