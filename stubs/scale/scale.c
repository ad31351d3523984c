/*
 * Stand-in for a weighing indicator on a serial port (IND560, XK3124, XK3190-A9 or XK3190-D10 in
 * continuous output). It opens a pseudo-terminal, links its other end at PATH (the port, ComSet,
 * that a station's scale settings name) and sends the model's frame for the weight on the scale
 * every 100 ms, as an indicator does, while a station has the port open.
 *
 *   scale MODEL PATH [WEIGHT...]
 *
 * The weights are sent in turn, each for one second, round and round (none: 0). Each line read on
 * standard input is a new list of weights that replaces the old one. A weight is a decimal number
 * such as 12.34 or -0.5, and its decimals are the decimals the indicator shows; a weight ending in
 * '~' is sent as in motion (the Toledo formats carry a motion bit). A station reading the stand-in
 * is started with LD_PRELOAD=libptymodem.so (ptymodem.c). The frames are those that the parsers in
 * WinFormControl/WeightDataFormat read.
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

#define MaxWeights 64

struct Weight
{
    long digits;
    int places;
    int negative;
    int motion;
};

static struct Weight weights[MaxWeights];
static int weightCount;
static volatile sig_atomic_t running = 1;

static void Stop(int signal)
{
    running = 0;
}

/* Reads "12.34", "-0.5" or "120~" into w; 0 for anything else. */
static int ParseWeight(const char *text, struct Weight *w)
{
    const char *p = text;
    int digits = 0;

    memset(w, 0, sizeof(*w));
    w->places = -1;
    if (*p == '-')
    {
        w->negative = 1;
        p++;
    }
    for (; *p != '\0' && *p != '~'; p++)
    {
        if (*p == '.' && w->places < 0)
        {
            w->places = 0;
        }
        else if (*p >= '0' && *p <= '9' && digits < 6)
        {
            w->digits = w->digits * 10 + (*p - '0');
            digits++;
            if (w->places >= 0)
            {
                w->places++;
            }
        }
        else
        {
            return 0;
        }
    }
    w->motion = *p == '~';
    if (w->places < 0)
    {
        w->places = 0;
    }
    return digits > 0 && w->places <= 4 && (*p == '\0' || p[1] == '\0');
}

/* Takes a list of weights separated by blanks; keeps the old list when none is valid. */
static void SetWeights(char **texts, int count)
{
    struct Weight read[MaxWeights];
    int n = 0;

    for (int i = 0; i < count && n < MaxWeights; i++)
    {
        if (ParseWeight(texts[i], &read[n]))
        {
            n++;
        }
        else
        {
            fprintf(stderr, "scale: not a weight: %s\n", texts[i]);
        }
    }
    if (n > 0)
    {
        memcpy(weights, read, sizeof(read));
        weightCount = n;
    }
}

static void SetWeightsFromLine(char *line)
{
    char *texts[MaxWeights];
    int count = 0;

    for (char *t = strtok(line, " \t\r\n"); t != NULL && count < MaxWeights; t = strtok(NULL, " \t\r\n"))
    {
        texts[count++] = t;
    }
    SetWeights(texts, count);
}

/* Mettler-Toledo standard continuous output: STX, status words A, B, C, six digits of displayed
   weight and six of tare (leading zeros sent as blanks, no point or sign), CR. */
static int ToledoFrame(const struct Weight *w, char *frame)
{
    int swa = 0x20 | 0x08 | (w->places + 2);              /* bits 0-2 point, 3-4 count by 1 */
    int swb = 0x20 | 0x10 | (w->negative ? 0x02 : 0) | (w->motion ? 0x08 : 0); /* kg, sign, motion */
    return sprintf(frame, "\x02%c%c%c%6ld%6d\r", swa, swb, 0x20, w->digits, 0);
}

/* Yaohua XK3190 continuous output: STX, sign, six digits of weight, decimal places, the XOR of the
   eight bytes from the sign on as two hex digits, ETX. */
static int Xk3190Frame(const struct Weight *w, char *frame)
{
    int check = 0;

    sprintf(frame, "\x02%c%06ld%d", w->negative ? '-' : '+', w->digits, w->places);
    for (int i = 1; i < 9; i++)
    {
        check ^= frame[i];
    }
    return sprintf(frame + 9, "%02X\x03", check) + 9;
}

int main(int argc, char **argv)
{
    int (*makeFrame)(const struct Weight *, char *);
    char line[1024];
    size_t lineLength = 0;
    int master, slave, input = 1, frameNumber = 0;
    struct termios raw;
    char *zero = "0";

    if (argc < 3)
    {
        fprintf(stderr, "usage: scale IND560|Xk3124|Xk3190A9|Xk3190D10 PATH [WEIGHT...]\n");
        return 2;
    }
    if (strcmp(argv[1], "IND560") == 0 || strcmp(argv[1], "Xk3124") == 0)
    {
        makeFrame = ToledoFrame;
    }
    else if (strcmp(argv[1], "Xk3190A9") == 0 || strcmp(argv[1], "Xk3190D10") == 0)
    {
        makeFrame = Xk3190Frame;
    }
    else
    {
        fprintf(stderr, "scale: unknown model %s\n", argv[1]);
        return 2;
    }
    SetWeights(argc > 3 ? argv + 3 : &zero, argc > 3 ? argc - 3 : 1);
    if (weightCount == 0)
    {
        return 2;
    }

    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
    {
        perror("scale: pseudo-terminal");
        return 1;
    }
    /* Raw line, and opened and closed once: from then on the master reports a hang-up while no
       station has the port open, and no frames are sent into the void. */
    slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);
    close(slave);
    unlink(argv[2]);
    if (symlink(ptsname(master), argv[2]) != 0)
    {
        perror("scale: link");
        return 1;
    }
    fcntl(master, F_SETFL, O_NONBLOCK);
    signal(SIGINT, Stop);
    signal(SIGTERM, Stop);
    signal(SIGHUP, Stop);
    printf("scale: %s at %s (%s)\n", argv[1], argv[2], ptsname(master));
    fflush(stdout);

    while (running)
    {
        struct pollfd in = { 0, POLLIN, 0 }, out = { master, 0, 0 };
        char frame[32];

        if (input && poll(&in, 1, 100) > 0)
        {
            ssize_t n = read(0, line + lineLength, sizeof(line) - 1 - lineLength);
            char *end;

            if (n <= 0)
            {
                input = 0;
                continue;
            }
            lineLength += n;
            line[lineLength] = '\0';
            while ((end = strchr(line, '\n')) != NULL)
            {
                *end = '\0';
                SetWeightsFromLine(line);
                frameNumber = 0;
                lineLength -= end + 1 - line;
                memmove(line, end + 1, lineLength + 1);
            }
            if (lineLength == sizeof(line) - 1)
            {
                lineLength = 0;
            }
            continue;
        }
        if (!input)
        {
            usleep(100000);
        }
        /* A hang-up means no station has the port open. */
        if (poll(&out, 1, 0) == 0)
        {
            write(master, frame, makeFrame(&weights[frameNumber / 10 % weightCount], frame));
        }
        frameNumber++;
    }
    unlink(argv[2]);
    return 0;
}
