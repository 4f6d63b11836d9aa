/*
 * Stands for the modem-control lines a pseudo-terminal does not have, so that Debian's mono 6.8
 * can open a pty as a serial port. mono's SerialPort.Open sets DTR and RTS through TIOCMGET/TIOCMSET;
 * on a pty the kernel answers ENOTTY (kernels before 5.13 answered EINVAL, which newer mono accepts
 * for ptys). Only that answer is changed: the lines read as all low and setting them does nothing.
 * Every other ioctl, and these ones on real serial ports, go to the C library unchanged.
 * Build: gcc -shared -fPIC -o ptyfix.so ptyfix.c -ldl    Use: LD_PRELOAD=/path/ptyfix.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return r;
}
