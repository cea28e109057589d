/*
 * Stand-in for the modem control lines of a serial port, for the pseudo-terminal that devsim
 * offers as the device's service port. Linux pseudo-terminals have no modem lines, so the
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ioctls that System.IO.Ports.SerialPort (Mono) issues
 * when it opens a port fail there. Preloaded (LD_PRELOAD) into the viewer, this library
 * answers them for a terminal that has none, keeping DTR and RTS as set and reporting CTS,
 * DSR and CD as on; every other call goes to the C library.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int g_lines = TIOCM_DTR | TIOCM_RTS;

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
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result < 0 && errno == ENOTTY && isatty(fd))
    {
        int *bits = (int *)arg;
        switch (request)
        {
            case TIOCMGET: *bits = g_lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; return 0;
            case TIOCMSET: g_lines = *bits; return 0;
            case TIOCMBIS: g_lines |= *bits; return 0;
            case TIOCMBIC: g_lines &= ~*bits; return 0;
        }
    }
    return result;
}
