/* Stand-in for a serial device's modem lines, loaded with LD_PRELOAD into the program: a
 * pseudo-terminal has none, so the modem-line ioctls that Mono's SerialPort makes on Open answer
 * ENOTTY there. Where they do, TIOCMGET reports no lines and TIOCMSET, TIOCMBIS and TIOCMBIC
 * succeed; every other call is passed on untouched. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);
    if (!next)
        next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = next(fd, request, argument);
    if (result == -1 && errno == ENOTTY)
    {
        if (request == TIOCMGET)
        {
            *(int *)argument = 0;
            return 0;
        }
        if (request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
            return 0;
    }
    return result;
}
