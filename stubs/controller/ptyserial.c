/*
 * Stand-in for the serial-port driver functions that a pseudo terminal lacks, so that Mono's
 * System.IO.Ports.SerialPort can open the simulated machine controller's line (a pty, linked as
 * COM<n>, see simcontroller.c) like a real serial port.
 *
 * Loaded with LD_PRELOAD into the process that opens the port. It wraps ioctl(): when the real
 * call fails on a pty slave, the modem-line requests (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) keep
 * the line state per descriptor, and the serial-info requests (TIOCGSERIAL/TIOCSSERIAL) keep the
 * serial settings. A custom divisor (Mono's way to set a non-standard rate such as 28800) sets
 * that rate on the pty as a BOTHER speed, where the other side can read it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <linux/serial.h>
#include <asm/termbits.h>

#define MAXFD 4096
#define BAUD_BASE 115200

static int (*real_ioctl)(int, unsigned long, ...);
static int modem[MAXFD];
static struct serial_struct serinfo[MAXFD];
static unsigned char known[MAXFD];

static int is_pty_slave(int fd)
{
    struct stat st;
    if (fd < 0 || fd >= MAXFD || fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return 0;
    return major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;   /* UNIX98 pty slaves */
}

static void init_fd(int fd)
{
    if (known[fd])
        return;
    known[fd] = 1;
    modem[fd] = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
    memset(&serinfo[fd], 0, sizeof serinfo[fd]);
    serinfo[fd].type = PORT_16550A;
    serinfo[fd].baud_base = BAUD_BASE;
    serinfo[fd].xmit_fifo_size = 16;
}

static void set_custom_speed(int fd, const struct serial_struct *s)
{
    struct termios2 t;
    if ((s->flags & ASYNC_SPD_MASK) != ASYNC_SPD_CUST || s->custom_divisor <= 0)
        return;
    if (real_ioctl(fd, TCGETS2, &t) != 0)
        return;
    t.c_cflag = (t.c_cflag & ~CBAUD) | BOTHER;
    t.c_ispeed = t.c_ospeed = (speed_t)(s->baud_base / s->custom_divisor);
    real_ioctl(fd, TCSETS2, &t);
}

int ioctl(int fd, unsigned long req, ...)
{
    va_list ap;
    void *arg;
    int r;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    r = real_ioctl(fd, req, arg);
    if (r == 0 || (errno != ENOTTY && errno != EINVAL) || !is_pty_slave(fd))
        return r;

    switch (req) {
    case TIOCMGET:
        init_fd(fd);
        *(int *)arg = modem[fd];
        return 0;
    case TIOCMSET:
        init_fd(fd);
        modem[fd] = *(int *)arg;
        return 0;
    case TIOCMBIS:
        init_fd(fd);
        modem[fd] |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        init_fd(fd);
        modem[fd] &= ~*(int *)arg;
        return 0;
    case TIOCGSERIAL:
        init_fd(fd);
        *(struct serial_struct *)arg = serinfo[fd];
        return 0;
    case TIOCSSERIAL:
        init_fd(fd);
        serinfo[fd].flags = ((struct serial_struct *)arg)->flags;
        serinfo[fd].custom_divisor = ((struct serial_struct *)arg)->custom_divisor;
        set_custom_speed(fd, &serinfo[fd]);
        return 0;
    default:
        return r;
    }
}
