/* Stand-in for a serial line's modem lines, loaded with LD_PRELOAD. Mono's SerialPort sets DTR
 * and RTS through TIOCMGET/TIOCMBIS, which a Linux pseudo-terminal answers with ENOTTY. Where the
 * real ioctl fails with ENOTTY, TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC are answered from
 * modem-line bits kept here; every other call is the real one. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_bits;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result != -1 || errno != ENOTTY)
        return result;

    switch (request) {
    case TIOCMGET:
        *(int *)arg = modem_bits;
        break;
    case TIOCMSET:
        modem_bits = *(int *)arg;
        break;
    case TIOCMBIS:
        modem_bits |= *(int *)arg;
        break;
    case TIOCMBIC:
        modem_bits &= ~*(int *)arg;
        break;
    default:
        return result;
    }
    return 0;
}
