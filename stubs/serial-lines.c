/* Stand-in for the modem lines of a real serial port: Mono's SerialPort.Open sets DTR and RTS,
 * which a pseudo-terminal refuses with ENOTTY. Preloaded (LD_PRELOAD), this library lets those
 * four requests succeed where the real call fails with ENOTTY; TIOCMGET then reports no lines
 * set. All else passes through.
 * Build: gcc -shared -fPIC -o serial-lines.so serial-lines.c -ldl */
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
        real_ioctl = (int (*)(int, unsigned long, ...)) dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *) arg = 0;
        return 0;
    }
    return result;
}
