/*
 * Stand-in serial line: a shim preloaded (LD_PRELOAD) into ReachSMS and its tests so that Mono's
 * SerialPort can open the pseudo-terminal of a stand-in GSM phone (stubs/GsmPhone).
 *
 * SerialPort.Open sets DTR and RTS through the modem-control ioctls, which a pseudo-terminal
 * refuses with ENOTTY. Where the real ioctl fails for TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC,
 * this shim keeps the modem lines in a variable instead; every other call passes on unchanged.
 *
 * Build: gcc -shared -fPIC -o libttyline.so ttyline.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

static int (*real_ioctl)(int, unsigned long, void *);
static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    va_list args;
    void *argp;
    int result;

    va_start(args, request);
    argp = va_arg(args, void *);
    va_end(args);

    if (real_ioctl == NULL)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, argp);
    if (result == -1)
    {
        switch (request)
        {
            case TIOCMGET:
                *(int *)argp = modem_lines;
                return 0;
            case TIOCMSET:
                modem_lines = *(int *)argp;
                return 0;
            case TIOCMBIS:
                modem_lines |= *(int *)argp;
                return 0;
            case TIOCMBIC:
                modem_lines &= ~*(int *)argp;
                return 0;
        }
    }
    return result;
}
