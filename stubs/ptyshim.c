/*
 * Stand-in for the modem lines of a serial device. The program's serial port is a pseudo-terminal
 * here (stubs/serial-device.sh), and a pty has no modem lines: TIOCMGET, TIOCMSET, TIOCMBIS and
 * TIOCMBIC fail with ENOTTY, which makes Mono's SerialPort.Open() fail. Loaded with LD_PRELOAD,
 * this ioctl answers those four requests with success (TIOCMGET reading 0) when the real call fails
 * with ENOTTY, and passes everything else through.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
