/*
 * Simulated machine controller: stands for the controller board (interface 6, firmware 60) that
 * OUTM.OutCOM drives over a serial line. It opens a pseudo terminal, links it as COM<n> (so that
 * Mono's SerialPort, with ptyserial.c preloaded, opens it like a serial port) and speaks OutCOM's
 * byte protocol on it:
 *
 *   hello 0x11        -> 1B status 05 while a reset is unreported, else 06 05
 *   clear info 0x1B   -> 05                 cancel 0x18, stray 06/15/16 -> no answer
 *   query (B style)   cmd -> 06, host 16 -> data, host 06 -> 05   (unsupported: 15 05)
 *   query (C style)   cmd 16 -> data, host 06 -> 05
 *   parameters        cmd -> 16, parameters -> 06 05
 *   motion            cmd -> 16, parameters -> 06, then 16 keep-alives (echoed by the host),
 *                     20, host 16 -> coordinate record, host 06 -> 05
 *   error in motion   1B, host 16 -> 16 error bytes, then 20 and the coordinates as above
 *   spool run         E9 -> 16, then blocks of commands without handshakes (see cmd_spool)
 *
 * It keeps the axis positions from the steps it is sent (moves, homing, set-position), the
 * limits, relays, outputs, the axes' bus addresses and its EEPROM values, and reports what follows
 * from them. The probe (input bit 2) and the tool-length sensor (input bit 0) are openers that
 * open (read 1) where Z comes down to the switch position given with -s; the moves that run until
 * an input (0xC9, 0x44 to the sensor) stop there. The line only answers at its own baud rate (read
 * from the pty's settings, as the host set them).
 *
 *   simcontroller [-p N] [-d DIR] [-b BAUD] [-t SCALE] [-o MAJ.MIN] [-e FILE] [-s STEPS] [-v]
 *     -p  COM number (default 1), link DIR/COM<N>      -b  line rate (default 38400)
 *     -t  motion time factor (1 = real time, 0 = none)  -o  OEM version reported (default 0.0)
 *     -e  file that keeps the EEPROM values             -v  log the traffic to stderr
 *     -s  Z position in steps (down from the upper switch at 0) where the probe and the
 *         tool-length sensor switch (default: none, they never switch)
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <setjmp.h>
#include <signal.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <sys/ioctl.h>
#include <asm/termbits.h>

/* Version reported to GET_INFO/GET_INFO_EXT and the capability bits the host derives from it
   (OutCOM.SetVersionFunctions: versions 644..699 give 0xFFEC3). */
#define VER_INTERFACE 6
#define VER_FIRMWARE 60
#define PROPS 0xFFEC3u
#define P_ROTARY 0x4000u        /* A, B, W axes */
#define P_V 0x10000u            /* V axis */
#define CHIP_ID 0x270C0740u     /* master chip (128 KB RAM) */

#define TMO 2000                /* ms to wait for a byte inside an exchange */
#define NAX 9                   /* X Y Z U C A B W V */
enum { AX, AY, AZ, AU, AC, AA, AB, AW, AV };
static const char axname[] = "XYZUCABWV";

static int mfd = -1, sfd = -1;
static char linkpath[4096];
static int cfg_baud = 38400, verbose;
static double tscale = 1.0;
static int oem_major, oem_minor;
static const char *eeprom_file;
static jmp_buf abort_jb;

/* Controller state */
static int info_pending = 1;            /* reset not yet reported/cleared */
static int status_byte = 0x01;          /* reset state: full initialisation needed */
static int32_t pos[NAX];                /* axis positions in steps */
static int32_t lim[NAX];                /* travel in steps (0 = not set) */
static int endswitchdir;
static int32_t sw_pos = -1;             /* Z where the probe and the tool-length sensor open */
/* Bus addresses per slot (0xDC: X Y Z U C A B, ..., V at 11, W at 12); the standard table until
   the host sends its own. */
static int addr[15] = { 1, 2, 3, 4, 5, 6, 7, 0, 8, 9, 10, 11, 12, 13, 14 };
static int relays = 0xFF;               /* relay word, bit = 0: relay on */
static struct {
    uint8_t feature_flag;
    uint8_t hash[16];
    uint8_t vers_id, vers_hi, vers_lo, verify_hi, verify_lo;
    uint32_t op_seconds;                /* operating (moving) time */
} ee;
static double moving_time;              /* seconds moved since start, added to ee.op_seconds */

/* ---------------------------------------------------------------- line I/O */

static void logf_(const char *fmt, ...)
{
    va_list ap;
    if (!verbose)
        return;
    va_start(ap, fmt);
    vfprintf(stderr, fmt, ap);
    va_end(ap);
}

static int line_speed(void)
{
    struct termios2 t;
    if (ioctl(sfd, TCGETS2, &t) != 0)
        return -1;
    return (int)t.c_ospeed;
}

static unsigned char ibuf[8192];
static int ilen, ipos;
static int pushed = -1;

/* Next byte from the host, or -1 after timeout_ms (-1: wait for ever). Bytes sent at another
   rate than the controller's are garbage to it and are dropped. */
static int rd(int timeout_ms)
{
    if (pushed >= 0) {
        int c = pushed;
        pushed = -1;
        return c;
    }
    for (;;) {
        if (ipos < ilen)
            return ibuf[ipos++];
        struct pollfd p = { mfd, POLLIN, 0 };
        int r = poll(&p, 1, timeout_ms);
        if (r < 0 && errno == EINTR)
            continue;
        if (r <= 0)
            return -1;
        int n = read(mfd, ibuf, sizeof ibuf);
        if (n <= 0) {
            usleep(10000);
            continue;
        }
        int sp = line_speed();
        if (sp != cfg_baud) {
            logf_("  dropped %d byte(s) sent at %d baud\n", n, sp);
            continue;
        }
        if (verbose) {
            fprintf(stderr, "<-");
            for (int i = 0; i < n; i++)
                fprintf(stderr, " %02X", ibuf[i]);
            fprintf(stderr, "\n");
        }
        ilen = n;
        ipos = 0;
    }
}

static void wbytes(const unsigned char *b, int n)
{
    if (verbose) {
        fprintf(stderr, "->");
        for (int i = 0; i < n; i++)
            fprintf(stderr, " %02X", b[i]);
        fprintf(stderr, "\n");
    }
    while (n > 0) {
        int w = write(mfd, b, n);
        if (w < 0) {
            if (errno == EINTR || errno == EAGAIN) {
                usleep(1000);
                continue;
            }
            return;
        }
        b += w;
        n -= w;
    }
}

static void wb(int c)
{
    unsigned char b = (unsigned char)c;
    wbytes(&b, 1);
}

/* Parameter readers: a missing byte ends the exchange. */
static int rb(void)
{
    int c = rd(TMO);
    if (c < 0) {
        logf_("  timeout inside an exchange\n");
        longjmp(abort_jb, 1);
    }
    return c;
}
static int rw(void) { int h = rb(); return h * 256 + rb(); }
static int32_t rl(void) { int h = rb(); int m = rb(); return (h << 16) | (m << 8) | rb(); }
static int32_t rl_signed(void) { int32_t v = rl(); return (v & 0x800000) ? v - 0x1000000 : v; }

/* Waits for the host's handshake byte; anything else ends the exchange. */
static void expect(int code)
{
    int c = rb();
    if (c != code) {
        logf_("  expected %02X, got %02X\n", code, c);
        pushed = c;
        longjmp(abort_jb, 1);
    }
}

static void skip(int n)
{
    while (n-- > 0)
        rb();
}

/* A parameter command whose values the controller takes as they are: cmd -> 16, n bytes ->
   06 05. The values are logged. */
static void params(const char *what, int n)
{
    int v[64];
    wb(0x16);
    for (int i = 0; i < n; i++)
        v[i] = rb();
    logf_("  %s:", what);
    for (int i = 0; i < n; i++)
        logf_(" %02X", v[i]);
    logf_("\n");
    wb(0x06);
    wb(0x05);
}

static void sleep_s(double s)
{
    if (s <= 0)
        return;
    struct timespec ts = { (time_t)s, (long)((s - (time_t)s) * 1e9) };
    while (nanosleep(&ts, &ts) != 0 && errno == EINTR)
        ;
}

/* ---------------------------------------------------------------- EEPROM */

static void ee_load(void)
{
    memset(&ee, 0xFF, sizeof ee);       /* erased */
    ee.op_seconds = 0;
    if (eeprom_file) {
        FILE *f = fopen(eeprom_file, "rb");
        if (f) {
            if (fread(&ee, sizeof ee, 1, f) != 1)
                ee.op_seconds = 0;
            fclose(f);
        }
    }
}

static void ee_save(void)
{
    if (!eeprom_file)
        return;
    FILE *f = fopen(eeprom_file, "wb");
    if (f) {
        fwrite(&ee, sizeof ee, 1, f);
        fclose(f);
    }
}

static uint32_t op_time(void) { return ee.op_seconds + (uint32_t)moving_time; }

/* ---------------------------------------------------------------- exchange styles */

static void par_begin(void) { wb(0x16); }
static void par_end(void) { wb(0x06); wb(0x05); }

static void query_b(const unsigned char *d, int n)
{
    wb(0x06);
    expect(0x16);
    wbytes(d, n);
    expect(0x06);
    wb(0x05);
}

static void query_c(const unsigned char *d, int n)
{
    expect(0x16);
    wbytes(d, n);
    expect(0x06);
    wb(0x05);
}

static void put24(unsigned char *p, int32_t v)
{
    p[0] = (unsigned char)(v >> 16);
    p[1] = (unsigned char)(v >> 8);
    p[2] = (unsigned char)v;
}

static void put32(unsigned char *p, uint32_t v)
{
    p[0] = (unsigned char)(v >> 24);
    put24(p + 1, (int32_t)(v & 0xFFFFFF));
}

static int naxes(void) { return 5 + ((PROPS & P_ROTARY) ? 3 : 0) + ((PROPS & P_V) ? 1 : 0); }

/* Coordinate record: 20, host 16, X Y Z U C [A B W [V]] as 3 bytes each (C signed), host 06,
   05. */
static void report_coords(void)
{
    unsigned char rec[3 * NAX];
    int n = naxes();
    for (int i = 0; i < n; i++)
        put24(rec + 3 * i, pos[i]);
    wb(0x20);
    expect(0x16);
    wbytes(rec, 3 * n);
    expect(0x06);
    wb(0x05);
}

/* Error report of a bus controller: 1B, host 16, 16 error bytes, then the coordinates. Byte 0
   holds the error class (bit 0: travel limit; bit 1 would be an emergency stop), bytes 1..8 the
   slave that reports it (FF: none). */
static void report_limit_error(int axis)
{
    unsigned char eb[16];
    memset(eb, 0xFF, sizeof eb);
    eb[0] = 0x01;
    eb[1 + (axis & 7)] = 0x01;
    wb(0x1B);
    expect(0x16);
    wbytes(eb, 16);
    report_coords();
}

/* ---------------------------------------------------------------- motion */

/* Steps per second of a timer value (OutCOM.CalcTimerwert: timer = 23961600 / steps per s). */
static double timer_freq(int timer)
{
    return timer > 0 ? 23961600.0 / timer : 1000.0;
}

/* Runs a move: target[] for the axes in mask, taking lead_steps / freq seconds. While it runs,
   the controller sends 16 and waits for the host's echo. At the end the coordinates are
   reported, or an error if the move had to stop at a travel limit. */
static void run_motion(const int32_t *target, int mask, int lead_steps, double freq)
{
    int32_t start[NAX], goal[NAX];
    int limit_axis = -1;
    double dur = freq > 0 ? lead_steps / freq : 0;

    memcpy(start, pos, sizeof pos);
    memcpy(goal, pos, sizeof pos);
    for (int i = 0; i < NAX; i++) {
        if (!(mask & (1 << i)))
            continue;
        goal[i] = target[i];
        if (lim[i] > 0 && i != AC && (goal[i] < 0 || goal[i] > lim[i])) {
            goal[i] = goal[i] < 0 ? 0 : lim[i];
            limit_axis = i;
        }
    }
    logf_("  move %.3f s:", dur);
    for (int i = 0; i < NAX; i++)
        if (mask & (1 << i))
            logf_(" %c %d->%d", axname[i], start[i], goal[i]);
    logf_("\n");

    double left = dur * tscale;
    while (left > 0) {
        double step = left > 0.25 ? 0.25 : left;
        sleep_s(step);
        left -= step;
        if (left > 0) {                 /* keep-alive while moving */
            wb(0x16);
            int c = rd(TMO);
            if (c != 0x16) {            /* host stopped listening: the move is broken off */
                double done = 1.0 - left / (dur * tscale);
                for (int i = 0; i < NAX; i++)
                    pos[i] = start[i] + (int32_t)((goal[i] - start[i]) * done);
                moving_time += dur * done;
                if (c >= 0)
                    pushed = c;
                logf_("  move broken off\n");
                return;
            }
        }
    }
    memcpy(pos, goal, sizeof pos);
    moving_time += dur;
    if (limit_axis >= 0)
        report_limit_error(limit_axis);
    else
        report_coords();
}

/* Lead-axis encoding of the 3-, 4- and 5-axis commands: 3 * (lead + base), base 3, 32 or 33 (C
   leads as 4), where a depth-corrected 3-axis move uses base 42 instead of 3, plus 0x80 for the
   slow start/stop timer in the low 8 bits (which leaves the code 2, or wrapped 1, above a
   multiple of 3). */
static int lead_of(int code, int base)
{
    if (code % 3)
        code += code % 3 == 2 ? -128 : 128;
    int m = code / 3;
    if (base == 3 && m >= 42)
        return m - 42;
    return m - base;
}

/* 0x21 (X Y Z), 0x41 (X Y Z U) and 0x43 or, on the machining units 7 and 12, 0xBE (X Y Z U C),
   n axes: mode, mask (C in bit 5), ramp (3), speed 1, speed 2, timer, direction bits (C in bit
   4), then the lead axis' steps and the other axes' steps in axis order. */
static int lead_base(int n) { return n == 3 ? 3 : 28 + n; }
static int move_mask(int mask, int n)
{
    return (mask & 15 & ((1 << n) - 1)) | (n == 5 ? (mask & 32) >> 1 : 0);
}

static void cmd_move_lead(int n)
{
    int32_t d[5], target[NAX];
    par_begin();
    int mode = rb(), mask = rb();
    skip(3 + 2 + 2);
    int timer = rw();
    int dir = rb();
    for (int i = 0; i < n; i++)
        d[i] = rl();
    wb(0x06);

    int lead = lead_of(mode, lead_base(n));
    if (lead < 0 || lead >= n)
        lead = 0;
    int order[5], k = 1;
    order[0] = lead;
    for (int i = 0; i < n; i++)
        if (i != lead)
            order[k++] = i;
    memcpy(target, pos, sizeof pos);
    mask = move_mask(mask, n);
    for (int i = 0; i < n; i++) {
        int a = order[i];
        if (mask & (1 << a))
            target[a] = pos[a] + ((dir & (1 << a)) ? -d[i] : d[i]);
    }
    run_motion(target, mask, d[0], timer_freq(timer));
}

/* 0xF4: mask (X Y Z U C B A V), ramp (3), speed 1, speed 2, timer, direction bits, then the
   steps of each axis in the mask. */
static void cmd_move8(void)
{
    static const int slot[8] = { AX, AY, AZ, AU, AC, AB, AA, AV };
    int32_t target[NAX];
    int mask, tmask = 0, lead = 0;
    par_begin();
    mask = rb();
    skip(3 + 2 + 2);
    int timer = rw();
    int dir = rb();
    memcpy(target, pos, sizeof pos);
    for (int i = 0; i < 8; i++) {
        if (!(mask & (1 << i)))
            continue;
        int32_t s = rl();
        target[slot[i]] = pos[slot[i]] + ((dir & (1 << i)) ? -s : s);
        tmask |= 1 << slot[i];
        if (s > lead)
            lead = s;
    }
    wb(0x06);
    run_motion(target, tmask, lead, timer_freq(timer));
}

/* 0xD1 backlash compensation: the same layout as 0x21 with the X, Y, Z slack in axis order; the
   motor takes up the slack, the positions stay. */
static void cmd_backlash(void)
{
    par_begin();
    skip(2 + 3 + 2 + 2);
    int timer = rw();
    skip(1);
    int32_t a = rl(), b = rl(), c = rl();
    wb(0x06);
    int lead = a > b ? a : b;
    if (c > lead)
        lead = c;
    run_motion(pos, 0, lead, timer_freq(timer));
}

/* Homing: creep speed timer (2 bytes), then the axes run to their reference switch, which is at 0
   or, with its end-switch direction bit set, at the end of the travel. */
static void cmd_home(int mask)
{
    int32_t target[NAX];
    int lead = 0;
    par_begin();
    int timer = rw();
    wb(0x06);
    memcpy(target, pos, sizeof pos);
    for (int i = 0; i < NAX; i++) {
        if (!(mask & (1 << i)))
            continue;
        target[i] = (i < 3 && (endswitchdir & (1 << i))) ? lim[i] : 0;
        int32_t s = abs(target[i] - pos[i]);
        if (s > lead)
            lead = s;
    }
    run_motion(target, mask, lead, timer_freq(timer));
}

/* Inputs of the moves that run until an input: bit 0 the tool-length sensor, bit 2 the probe,
   both open (1) from the switch position down. */
static int inputs_at(int32_t z) { return sw_pos >= 0 && z >= sw_pos ? 0x05 : 0x00; }

/* Where a move of axis a to goal stops that ends once (inputs & mask) == (pattern & mask): at
   once if they match already, else on the first step at which the inputs change to match. */
static int32_t stop_at(int a, int32_t goal, int mask, int pattern)
{
    int32_t z = pos[AZ], edge;
    if (((inputs_at(z) ^ pattern) & mask) == 0)
        return pos[a];
    if (a != AZ || sw_pos < 0)
        return goal;
    if (z < sw_pos && sw_pos <= goal)
        edge = sw_pos;
    else if (goal < sw_pos && sw_pos <= z)
        edge = sw_pos - 1;
    else
        return goal;
    return ((inputs_at(edge) ^ pattern) & mask) == 0 ? edge : goal;
}

/* Axis of a bus address, -1 for none. */
static int axis_of(int adr)
{
    static const int slot_axis[13] = { AX, AY, AZ, AU, AC, AA, AB, -1, -1, -1, -1, AV, AW };
    for (int i = 0; i < 13; i++)
        if (slot_axis[i] >= 0 && addr[i] == adr)
            return slot_axis[i];
    logf_("  no axis at address %d\n", adr);
    return -1;
}

/* 0x44: Z runs to a switch: speed, direction (FF up, 0 down), mode, level. Mode 64 runs down to
   the tool-length sensor until its input reads the level (flag 4: 0, else 1), at the latest to
   the end of the travel; the other modes run up to the upper switch at 0. */
static void cmd_z_to_switch(void)
{
    int32_t target[NAX];
    par_begin();
    int speed = rb();
    rb();
    int mode = rb(), level = rb();
    wb(0x06);
    memcpy(target, pos, sizeof pos);
    target[AZ] = mode == 64 ? stop_at(AZ, lim[AZ], 0x01, (level & 4) ? 0 : 1) : 0;
    run_motion(target, 1 << AZ, abs(target[AZ] - pos[AZ]), speed > 0 ? speed * 10.0 : 1000.0);
}

/* 0xC9: one axis runs its steps or until the inputs match: address, direction (1: minus), steps,
   timer, condition, mask, pattern. */
static void cmd_move_to_din(void)
{
    int32_t target[NAX];
    par_begin();
    int a = axis_of(rb()), dir = rb();
    int32_t steps = rl();
    int timer = rw();
    int cond = rb(), mask = rb(), pattern = rb();
    wb(0x06);
    logf_("  until inputs & %02X = %02X (condition %02X)\n", mask, pattern, cond);
    memcpy(target, pos, sizeof pos);
    if (a >= 0)
        target[a] = stop_at(a, pos[a] + (dir ? -steps : steps), mask, pattern);
    run_motion(target, a >= 0 ? 1 << a : 0, a >= 0 ? abs(target[a] - pos[a]) : 0, timer_freq(timer));
}

/* ---------------------------------------------------------------- spool run */

/* After 0xE9 the host sends the program as blocks: a header byte (data length, bit 7 on the block
   that fills the controller's RAM and on the last block), then the data, a stream of commands
   with their parameters and no handshakes, ended by a 0. The controller runs the commands once
   its RAM is filled (or the last block came), pauses the host with XOFF while it holds more than
   its RAM and releases it with XON. 0xC0 from the host stops the run. At the end, and after a
   stop, it reports the coordinates; a command it cannot run ends the run with an error report. */
#define SPOOL_RAM 14335
static int relay_word(int v);
static void log_relays(void);
static unsigned char q[1 << 20];
static int qlen, qpos, q_started, q_stop, q_xoff;

/* Takes what the host sent: blocks into the queue, 0xC0 as stop, 0x16 echoes ignored. */
static void spool_pump(int timeout_ms)
{
    int c = rd(timeout_ms);
    if (c < 0)
        return;
    if (c == 0xC0) {
        q_stop = 1;
        return;
    }
    if (c == 0x16)
        return;
    int n = c & 0x7F;
    if (qlen + n > (int)sizeof q) {
        memmove(q, q + qpos, qlen - qpos);
        qlen -= qpos;
        qpos = 0;
    }
    for (int i = 0; i < n; i++)
        q[qlen++] = (unsigned char)rb();
    if (c & 0x80)
        q_started = 1;
    if (q_started && !q_xoff && qlen - qpos > SPOOL_RAM) {
        wb(0x13);
        q_xoff = 1;
    }
}

static int q_b(void)
{
    while (qpos >= qlen && !q_stop)
        spool_pump(TMO);
    if (qpos >= qlen)
        longjmp(abort_jb, 2);
    return q[qpos++];
}
static int q_w(void) { int h = q_b(); return h * 256 + q_b(); }
static int32_t q_l(void) { int h = q_b(); int m = q_b(); return (h << 16) | (m << 8) | q_b(); }

/* A spooled move takes its time while the host keeps sending. */
static void spool_wait(double s)
{
    struct timespec t0, t;
    clock_gettime(CLOCK_MONOTONIC, &t0);
    for (;;) {
        clock_gettime(CLOCK_MONOTONIC, &t);
        double left = s * tscale - ((t.tv_sec - t0.tv_sec) + (t.tv_nsec - t0.tv_nsec) / 1e9);
        if (left <= 0 || q_stop)
            break;
        spool_pump(left > 0.05 ? 50 : (int)(left * 1000) + 1);
    }
    moving_time += s;
    if (q_xoff && qlen - qpos < SPOOL_RAM / 2) {
        wb(0x11);
        q_xoff = 0;
    }
}

/* Error report in a spool run: 1B, host 16 and feed hold (05), 16 error bytes (see
   report_limit_error), coordinates, 05. The run ends. */
static void spool_error(void)
{
    unsigned char eb[16];
    memset(eb, 0xFF, sizeof eb);
    eb[0] = 0x01;
    wb(0x1B);
    expect(0x16);                       /* host: still listening, */
    expect(0x05);                       /* then feed hold; it clears its input after that */
    sleep_s(0.05);
    wbytes(eb, 16);
    report_coords();
    longjmp(abort_jb, 3);
}

/* Runs a spooled move; one that leaves the travel stops at the limit and ends the run with an
   error report. */
static void spool_apply(const int32_t *target, double s)
{
    int hit = 0;
    for (int i = 0; i < NAX; i++) {
        pos[i] = target[i];
        if (lim[i] > 0 && i != AC && (pos[i] < 0 || pos[i] > lim[i])) {
            pos[i] = pos[i] < 0 ? 0 : lim[i];
            hit = 1;
        }
    }
    spool_wait(s);
    if (hit)
        spool_error();
}

static void spool_move_lead(int n)
{
    int order[5], k = 1;
    int32_t d[5];
    int mode = q_b(), mask = move_mask(q_b(), n);
    q_l(); q_w(); q_w();
    int timer = q_w(), dir = q_b();
    for (int i = 0; i < n; i++)
        d[i] = q_l();
    int lead = lead_of(mode, lead_base(n));
    if (lead < 0 || lead >= n)
        lead = 0;
    order[0] = lead;
    for (int i = 0; i < n; i++)
        if (i != lead)
            order[k++] = i;
    int32_t target[NAX];
    memcpy(target, pos, sizeof pos);
    for (int i = 0; i < n; i++)
        if (mask & (1 << order[i]))
            target[order[i]] += (dir & (1 << order[i])) ? -d[i] : d[i];
    spool_apply(target, d[0] / timer_freq(timer));
}

static void spool_move8(void)
{
    static const int slot[8] = { AX, AY, AZ, AU, AC, AB, AA, AV };
    int32_t target[NAX];
    int mask = q_b(), lead = 0;
    q_l(); q_w(); q_w();
    int timer = q_w(), dir = q_b();
    memcpy(target, pos, sizeof pos);
    for (int i = 0; i < 8; i++) {
        if (!(mask & (1 << i)))
            continue;
        int32_t s = q_l();
        target[slot[i]] += (dir & (1 << i)) ? -s : s;
        if (s > lead)
            lead = s;
    }
    spool_apply(target, lead / timer_freq(timer));
}

static void cmd_spool(void)
{
    qlen = qpos = q_started = q_stop = q_xoff = 0;
    wb(0x16);
    int r = setjmp(abort_jb);
    if (r == 0) {
        for (;;) {
            while (!q_started && !q_stop)
                spool_pump(TMO);
            if (q_stop)
                break;
            int c = q_b();
            logf_("spool %02X\n", c);
            if (c == 0x00)
                break;
            switch (c) {
            case 0x21: spool_move_lead(3); break;
            case 0x41: spool_move_lead(4); break;
            case 0x43: case 0xBE: spool_move_lead(5); break;
            case 0xF4: spool_move8(); break;
            case 0xD1: q_b(); q_b(); q_l(); q_w(); q_w(); { int t = q_w(); q_b();
                       int32_t a = q_l(), b = q_l(), cc = q_l();
                       spool_wait((a > b ? (a > cc ? a : cc) : (b > cc ? b : cc)) / timer_freq(t)); }
                       break;
            case 0x28: relays = relay_word(q_b()); log_relays(); break;
            case 0x6D: case 0x84: case 0x8B: logf_("  output %02X: %02X\n", c, q_b()); break;
            case 0x83: { int m = q_b(); logf_("  axis outputs %02X: %02X\n", m, q_b()); } break;
            case 0x64: spool_wait(q_w() / 55000.0); break;      /* pause, ms * 55 */
            case 0x29: spool_wait(q_l() / 1000.0); break;       /* pause, ms */
            default:
                logf_("  cannot run spooled command %02X\n", c);
                spool_error();
            }
        }
    } else if (r != 2) {
        return;                         /* the host stopped answering, or an error ended it */
    }
    if (q_xoff)
        wb(0x11);
    report_coords();
}

/* ---------------------------------------------------------------- commands */

/* Relay byte of a bus controller (OutCOM.MakeRelais): the relay word's bits permuted, then
   inverted. */
static int relay_word(int v)
{
    int c = ~v & 0xFF;
    int w = (c >> 1) & 0x49;
    if (c & 0x01) w |= 0x20;
    if (c & 0x04) w |= 0x80;
    if (c & 0x08) w |= 0x10;
    if (c & 0x20) w |= 0x04;
    if (c & 0x40) w |= 0x02;
    return w;
}

static void log_relays(void)
{
    logf_("  relays on:");
    for (int i = 0; i < 8; i++)
        if (!(relays & (1 << i)))
            logf_(" %d", i + 1);
    logf_("\n");
}

/* Ramp tables: highest index (2), then per entry timer and steps (interleaved: 0xED, in two
   blocks: 0xDB/0xD9/0x9D), then the trailer. */
static void cmd_ramp(int trailer)
{
    par_begin();
    int n = rw();
    skip((n + 1) * 4 + trailer);
    par_end();
}

static void cmd_get_info_ext(void)
{
    unsigned char d[4 + 16];
    d[0] = VER_FIRMWARE;
    d[1] = 0;
    d[2] = (unsigned char)oem_major;
    d[3] = (unsigned char)oem_minor;
    for (int i = 0; i < 8; i++) {       /* per slave address: master major (FF: none), type */
        d[4 + 2 * i] = VER_FIRMWARE;
        d[5 + 2 * i] = 0x01;
    }
    query_b(d, sizeof d);
}

static void dispatch(int c)
{
    unsigned char d[32];
    switch (c) {
    case 0x11:                          /* hello / cancel */
        if (info_pending) {
            d[0] = 0x1B; d[1] = (unsigned char)status_byte; d[2] = 0x05;
            wbytes(d, 3);
        } else {
            d[0] = 0x06; d[1] = 0x05;
            wbytes(d, 2);
        }
        break;
    case 0x12:                          /* short init request */
        if (info_pending) {
            d[0] = 0x18; d[1] = (unsigned char)status_byte; d[2] = 0x05;
            wbytes(d, 3);
        } else {
            d[0] = 0x06; d[1] = 0x05;
            wbytes(d, 2);
        }
        break;
    case 0x1B:                          /* clear the controller's info */
        info_pending = 0;
        wb(0x05);
        break;
    case 0x05:
    case 0x27:                          /* presence probe / manual stop */
        wb(0x05);
        break;
    case 0x06: case 0x15: case 0x16: case 0x18:
        break;

    case 0xFE:                          /* interface version, firmware major */
        d[0] = VER_INTERFACE; d[1] = VER_FIRMWARE;
        query_b(d, 2);
        break;
    case 0xF9:
        cmd_get_info_ext();
        break;
    case 0xDF:                          /* master chip id */
        put32(d, CHIP_ID);
        query_b(d, 4);
        break;
    case 0x55:                          /* operating time in seconds */
        put32(d, op_time());
        query_b(d, 4);
        break;
    case 0x5E:
        d[0] = ee.feature_flag;
        query_b(d, 1);
        break;
    case 0xC2:
        query_b(ee.hash, 16);
        break;
    case 0x76:                          /* no TMRa sensor: no value */
        wb(0x15); wb(0x05);
        break;

    case 0x2E: {                        /* with 16 at once: AIN 1, the supply voltage (present
                                           with relay 1 on); alone: set one axis' step counter
                                           (address, steps) */
        int c2 = rd(200);
        if (c2 >= 0)
            pushed = c2;
        if (c2 == 0x16) {
            d[0] = (relays & 0x01) ? 0 : 204;
            query_c(d, 1);
            break;
        }
        par_begin();
        int a = axis_of(rb());
        int32_t v = a == AC ? rl_signed() : rl();
        if (a >= 0)
            pos[a] = v;
        par_end();
        break;
    }
    case 0x2F:
        d[0] = 0;
        query_c(d, 1);
        break;
    case 0x30: case 0x5B: case 0xF0:    /* digital inputs: none active (bit 0: no U axis) */
        d[0] = 0xFF;
        query_c(d, 1);
        break;
    case 0xEB: case 0xA0:               /* input ports (7 / 18 bytes): none active */
        memset(d, 0xFF, 18);
        query_c(d, c == 0xEB ? 7 : 18);
        break;
    case 0xF7: case 0xDD: case 0xB8: case 0xB9: case 0x72:  /* no C/U code, no TMRa */
        d[0] = 0xFF;
        query_c(d, 1);
        break;

    case 0x28:                          /* relays */
        par_begin();
        relays = relay_word(rb());
        par_end();
        log_relays();
        break;
    case 0xEC: params("download settings / relay 7", 1); break;
    case 0x6D: params("output word (inverted)", 1); break;
    case 0x83: params("axis outputs (mask, pattern)", 2); break;
    case 0xF5: params("run mode", 1); break;
    case 0x84: params("servo C on/off", 1); break;
    case 0x8B: params("servo U on/off", 1); break;
    case 0x3B: params("U endless start (direction, start, end)", 5); break;
    case 0x3C: params("U endless speed", 2); break;
    case 0x3D: params("U endless stop", 0); break;
    case 0x67: params("direction inversion", 1); break;
    case 0x6B: params("drive index, pause", 3); break;
    case 0x4D: {                        /* set the operating time */
        par_begin();
        uint32_t t = (uint32_t)rb() << 24;
        t |= (uint32_t)rb() << 16;
        t |= (uint32_t)rb() << 8;
        t |= (uint32_t)rb();
        ee.op_seconds = t;
        moving_time = 0;
        ee_save();
        par_end();
        break;
    }
    case 0x5D:
        par_begin(); ee.feature_flag = (uint8_t)rb(); ee_save(); par_end();
        break;
    case 0xC1:
        par_begin();
        for (int i = 0; i < 16; i++)
            ee.hash[i] = (uint8_t)rb();
        ee_save();
        par_end();
        break;
    case 0xC3: {                        /* EEPROM version: 1 set, 2 get */
        par_begin();
        int sub = rb();
        if (sub == 1) {
            ee.vers_hi = rb(); ee.vers_lo = rb(); ee.verify_hi = rb(); ee.verify_lo = rb();
            ee_save();
            par_end();
        } else {
            d[0] = ee.vers_id; d[1] = ee.vers_hi; d[2] = ee.vers_lo;
            d[3] = ee.verify_hi; d[4] = ee.verify_lo;
            wbytes(d, 5);
            expect(0x06);
            wb(0x05);
        }
        break;
    }

    case 0x2D: {                        /* set the axis positions */
        int n = naxes();
        par_begin();
        for (int i = 0; i < n; i++)
            pos[i] = (i == AC) ? rl_signed() : rl();
        par_end();
        break;
    }
    case 0x34: {                        /* limits: (min, max) per axis, end-switch directions */
        int n = naxes();
        par_begin();
        for (int i = 0; i < n; i++) {
            rl();
            lim[i] = rl();
        }
        endswitchdir = rb();
        par_end();
        break;
    }
    case 0xDC:
        par_begin();
        for (int i = 0; i < 15; i++)
            addr[i] = rb();
        par_end();
        break;
    case 0xF1: params("v.ref, parallel axes", 4 + naxes()); break;
    case 0xE2: params("C-axis parameters", 8); break;
    case 0xE3: params("end switches", 5 * naxes()); break;
    case 0xE4: params("pulse lengths", naxes()); break;
    case 0xD8: params("security settings", 9); break;
    case 0x50: params("servo C-axis type", 1); break;
    case 0x77: params("TMRa parameters", 6); break;
    case 0xBD: params("heating parameters", 6); break;
    case 0xBB: params("heating off", 1); break;
    case 0xED: cmd_ramp(4); break;
    case 0xDB: case 0xD9: case 0x9D: cmd_ramp(1); break;
    case 0x8C: {                        /* encoder: 1 set (address, pulses, interval), 2/3 */
        par_begin();
        int sub = rb();
        skip(1 + (sub == 1 ? 6 : 0));
        par_end();
        break;
    }
    case 0x31: params("PWM 1 (inverted)", 1); break;
    case 0x32: params("PWM 2 (inverted)", 1); break;
    case 0x8E: {                        /* PWM: 1 period+duty, 2 duty, 3/4 stop/start */
        par_begin();
        int sub = rb();
        skip(1 + (sub == 1 ? 4 : sub == 2 ? 2 : 0));
        par_end();
        break;
    }

    case 0xE9: cmd_spool(); break;
    case 0x21: cmd_move_lead(3); break;
    case 0x41: cmd_move_lead(4); break;
    case 0x43: case 0xBE: cmd_move_lead(5); break;
    case 0xF4: cmd_move8(); break;
    case 0xD1: cmd_backlash(); break;
    case 0x44: cmd_z_to_switch(); break;
    case 0xC9: cmd_move_to_din(); break;
    case 0x38: cmd_home(1 << AX); break;
    case 0x39: cmd_home(1 << AY); break;
    case 0x3A: cmd_home(1 << AZ); break;
    case 0x40: cmd_home((1 << AX) | (1 << AY)); break;
    case 0x3E: case 0x52: case 0x6E: cmd_home(1 << AU); break;
    case 0x42: case 0x46: case 0x53: cmd_home(1 << AC); break;
    case 0x58: cmd_home(1 << AA); break;
    case 0x59: cmd_home(1 << AB); break;
    case 0x5A: cmd_home(1 << AW); break;
    case 0x5F: cmd_home(1 << AV); break;

    default:                            /* not a command of this controller */
        logf_("  unknown command %02X\n", c);
        wb(0x15);
        wb(0x05);
        break;
    }
}

/* ---------------------------------------------------------------- setup */

static void cleanup(void)
{
    if (linkpath[0])
        unlink(linkpath);
}

static void on_signal(int sig)
{
    (void)sig;
    cleanup();
    _exit(0);
}

int main(int argc, char **argv)
{
    int port = 1, opt;
    const char *dir = ".";
    while ((opt = getopt(argc, argv, "p:d:b:t:o:e:s:v")) != -1) {
        switch (opt) {
        case 'p': port = atoi(optarg); break;
        case 'd': dir = optarg; break;
        case 'b': cfg_baud = atoi(optarg); break;
        case 't': tscale = atof(optarg); break;
        case 'o': sscanf(optarg, "%d.%d", &oem_major, &oem_minor); break;
        case 'e': eeprom_file = optarg; break;
        case 's': sw_pos = atoi(optarg); break;
        case 'v': verbose = 1; break;
        default:
            fprintf(stderr, "usage: %s [-p N] [-d DIR] [-b BAUD] [-t SCALE] [-o MAJ.MIN] [-e FILE] [-s STEPS] [-v]\n", argv[0]);
            return 2;
        }
    }
    ee_load();

    mfd = posix_openpt(O_RDWR | O_NOCTTY);
    if (mfd < 0 || grantpt(mfd) != 0 || unlockpt(mfd) != 0) {
        perror("pty");
        return 1;
    }
    const char *slave = ptsname(mfd);
    /* The controller keeps the line open itself, so the host may close and reopen it. */
    sfd = open(slave, O_RDWR | O_NOCTTY);
    if (sfd < 0) {
        perror(slave);
        return 1;
    }
    struct termios2 t;
    ioctl(sfd, TCGETS2, &t);
    t.c_iflag = 0;
    t.c_oflag = 0;
    t.c_lflag = 0;
    t.c_cflag = (t.c_cflag & ~(CBAUD | CSIZE | PARENB)) | CS8 | CREAD | CLOCAL | BOTHER;
    t.c_ispeed = t.c_ospeed = 9600;
    ioctl(sfd, TCSETS2, &t);

    snprintf(linkpath, sizeof linkpath, "%s/COM%d", dir, port);
    unlink(linkpath);
    if (symlink(slave, linkpath) != 0) {
        perror(linkpath);
        return 1;
    }
    atexit(cleanup);
    signal(SIGTERM, on_signal);
    signal(SIGINT, on_signal);
    signal(SIGHUP, on_signal);
    signal(SIGPIPE, SIG_IGN);
    printf("COM%d %s %d\n", port, slave, cfg_baud);
    fflush(stdout);

    for (;;) {
        if (setjmp(abort_jb) != 0)
            continue;
        int c = rd(-1);
        if (c < 0)
            continue;
        logf_("cmd %02X\n", c);
        dispatch(c);
    }
}
