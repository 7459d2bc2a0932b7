/*
 * Stand-in for the modem lines and parity of a real serial port, loaded with LD_PRELOAD under
 * Mono. Mono's SerialPort sets DTR/RTS when it opens a port (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC),
 * which a pseudo-terminal refuses. On a terminal that refuses them, these four calls succeed
 * here and act on a remembered set of line bits; every other ioctl goes through untouched.
 * A pseudo-terminal also drops the parity bit, which glibc's tcsetattr reports as EINVAL when
 * nothing else changed; there the settings are taken without parity.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int modem_bits;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc, saved;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc != -1 || (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC))
        return rc;
    saved = errno;
    if (!isatty(fd) || arg == NULL)
    {
        errno = saved;
        return rc;
    }
    switch (request)
    {
    case TIOCMGET: *(int *)arg = modem_bits; break;
    case TIOCMSET: modem_bits = *(int *)arg; break;
    case TIOCMBIS: modem_bits |= *(int *)arg; break;
    case TIOCMBIC: modem_bits &= ~*(int *)arg; break;
    }
    return 0;
}

int tcsetattr(int fd, int action, const struct termios *tio)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios no_parity;
    int rc;

    if (real_tcsetattr == NULL)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    rc = real_tcsetattr(fd, action, tio);
    if (rc == -1 && errno == EINVAL && (tio->c_cflag & PARENB))
    {
        no_parity = *tio;
        no_parity.c_cflag &= ~(PARENB | PARODD);
        rc = real_tcsetattr(fd, action, &no_parity);
    }
    return rc;
}
