/* Stand-in for the serial-port hardware behind COM<CheckReader> that a pseudo-terminal lacks.
 * reader.py gives the program a pseudo-terminal as the cheque reader's line; Mono's SerialPort.Open
 * (libMonoPosixHelper) then fails there in two ways a real port does not:
 *  - the modem-control lines (DTR, RTS, ...) it sets do not exist: their ioctls fail with ENOTTY
 *    ("Inappropriate ioctl for device");
 *  - the terminal keeps 8 bits and no parity whatever is asked, so glibc's tcsetattr reports the
 *    7-bit even-parity setting as EINVAL ("Invalid argument") once the speed is already 9600,
 *    i.e. on every reopen of the port.
 * Loaded with LD_PRELOAD into the Mono process, this keeps the lines' state itself and accepts the
 * setting, for pseudo-terminal slaves only; everything else is passed on unchanged.
 * Build:  gcc -shared -fPIC -o serialline.so serialline.c -ldl
 * Use:    LD_PRELOAD=/path/serialline.so mono ...
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

static int lines;

/* Pseudo-terminal slaves (/dev/pts/N) have majors 136 to 143. */
static int is_pty(int fd)
{
    struct stat st;

    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!next)
        next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = next(fd, request, arg);
    if (result != -1 || errno != ENOTTY || !is_pty(fd))
        return result;
    switch (request) {
    case TIOCMGET: *(int *)arg = lines; return 0;
    case TIOCMSET: lines = *(int *)arg; return 0;
    case TIOCMBIS: lines |= *(int *)arg; return 0;
    case TIOCMBIC: lines &= ~*(int *)arg; return 0;
    }
    return result;
}

int tcsetattr(int fd, int action, const struct termios *termios)
{
    static int (*next)(int, int, const struct termios *);
    int result;

    if (!next)
        next = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    result = next(fd, action, termios);
    if (result == -1 && errno == EINVAL && is_pty(fd))
        return 0;
    return result;
}
