/*
 * Stands in for the modem lines of a real COM port (part of the card stand-in, see CardStub.cs).
 * Loaded with LD_PRELOAD into the program: Mono 6.8 sets DTR and RTS when SerialPort.Open()
 * runs, and a Linux pseudo-terminal refuses those modem-line ioctls ("Inappropriate ioctl for
 * device"). On a pty slave they succeed here (no lines up); every other call goes to libc.
 * Built by CardStub.csproj into stubs/bin/ptyshim.so.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    struct stat st;
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143) {   /* /dev/pts/N */
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
