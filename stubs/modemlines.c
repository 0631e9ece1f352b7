/*
 * modemlines.so - LD_PRELOAD helper for testing with the reader stand-in.
 *
 * Mono's SerialPort.Open() sets DTR/RTS with the modem-line ioctls (TIOCMGET,
 * TIOCMSET, TIOCMBIS, TIOCMBIC). A pseudo-terminal has no modem lines and
 * refuses them with ENOTTY ("Inappropriate ioctl for device"), so the port
 * would not open. This library passes every ioctl to the real one and, only
 * when that fails for one of these four requests, answers it with success
 * (TIOCMGET reports DTR, RTS, CTS, DSR and CD up).
 *
 * Build: gcc -shared -fPIC -O2 -o stubs/modemlines.so stubs/modemlines.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/modemlines.so mono src/bin/Debug/net48/BELRATOR.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (request == TIOCMGET || request == TIOCMSET ||
                     request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    }
    return rc;
}
