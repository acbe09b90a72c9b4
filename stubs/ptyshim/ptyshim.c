/*
 * Stand-in for a serial cable's modem lines. Loaded with LD_PRELOAD, it lets the modem-line
 * ioctls (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) succeed on a device that has none, such as the
 * pty pair from socat that stands for the cable here: Mono's SerialPort.Open always sets DTR and
 * RTS and fails on a pty otherwise. A pty also has no parity: Linux drops PARENB, and glibc's
 * tcsetattr then fails with EINVAL when nothing else changed (a port opened again at odd parity),
 * so on such a device that failure is let pass too. Every other call goes to the real one unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int (*real_ioctl)(int, unsigned long, ...);

/* True when the device answers the modem-line request with ENOTTY or EINVAL: it has no lines. */
static int has_no_modem_lines(int fd)
{
    int lines;

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl(fd, TIOCMGET, &lines) == -1 && (errno == ENOTTY || errno == EINVAL);
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;   /* no line is raised */
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int actions, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    int result;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    result = real_tcsetattr(fd, actions, termios_p);
    if (result == -1 && errno == EINVAL && has_no_modem_lines(fd))
        return 0;
    return result;
}
