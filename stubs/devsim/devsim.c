/*
 * devsim: stand-in for a DAD 143.1 or an EGM 187.1 on the network and on its serial
 * service port, on the device model of stubs/device. The devices can't be had here.
 *
 *   devsim [--type dad|egm] [--modbus PORT] [--eip PORT] [--serial LINK]
 *
 * --modbus PORT  Modbus TCP on 127.0.0.1: input registers (function 4) hold the input
 *                image, holding registers (functions 3 and 16) the output image, both
 *                from address 0 with the image bytes in register order; Read Device
 *                Identification (function 43, MEI type 14) gives the device name.
 * --eip PORT     EtherNet/IP on 127.0.0.1 (normally 44818): RegisterSession,
 *                UnRegisterSession and SendRRData carrying the Modbus object (class 0x44,
 *                instance 1) register services 0x4D (read input registers), 0x4E (read
 *                holding registers) and 0x50 (write holding registers) on the same images.
 * --serial LINK  the ASCII service port on a pseudo-terminal, linked as LINK (for example
 *                /dev/ttyUSB0, which SerialPort.GetPortNames() lists). The device answers
 *                only at its own baud rate (service parameter BR).
 */
#include "../device/device.h"

#include <arpa/inet.h>
#include <errno.h>
#include <fcntl.h>
#include <netinet/in.h>
#include <poll.h>
#include <pty.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <termios.h>
#include <unistd.h>

#define MAX_CLIENTS 16

typedef struct
{
    int fd;
    int eip;            /* 1: EtherNet/IP, 0: Modbus TCP */
    uint8_t buf[2048];
    size_t len;
} client;

static device g_dev;
static const char *g_name;
static client g_clients[MAX_CLIENTS];
static const char *g_link;

static int listen_on(int port)
{
    struct sockaddr_in addr;
    int one = 1;
    int fd = socket(AF_INET, SOCK_STREAM, 0);
    setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &one, sizeof(one));
    memset(&addr, 0, sizeof(addr));
    addr.sin_family = AF_INET;
    addr.sin_port = htons((uint16_t)port);
    addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (bind(fd, (struct sockaddr *)&addr, sizeof(addr)) != 0 || listen(fd, 4) != 0)
    {
        perror("devsim: listen");
        exit(1);
    }
    return fd;
}

static uint16_t be16(const uint8_t *p) { return (uint16_t)((p[0] << 8) | p[1]); }
static uint16_t le16(const uint8_t *p) { return (uint16_t)(p[0] | (p[1] << 8)); }
static void put_le16(uint8_t *p, uint16_t v) { p[0] = (uint8_t)v; p[1] = (uint8_t)(v >> 8); }
static void put_le32(uint8_t *p, uint32_t v) { put_le16(p, (uint16_t)v); put_le16(p + 2, (uint16_t)(v >> 16)); }

/* Register access on the images: register k holds image bytes 2k and 2k+1. 0 or an error code. */
static int read_registers(int input, int address, int count, uint8_t *out)
{
    int size = input ? g_dev.in_size : g_dev.out_size;
    uint8_t *image = input ? g_dev.in : g_dev.out;
    if (count < 1 || address < 0 || 2 * (address + count) > size + 1)
    {
        return 2;
    }
    device_cycle(&g_dev);
    memcpy(out, image + 2 * address, 2 * count);
    return 0;
}

static int write_registers(int address, int count, const uint8_t *data)
{
    if (count < 1 || address < 0 || 2 * (address + count) > g_dev.out_size)
    {
        return 2;
    }
    memcpy(g_dev.out + 2 * address, data, 2 * count);
    device_cycle(&g_dev);
    return 0;
}

/* One Modbus TCP frame (MBAP header + PDU); returns the reply length */
static size_t modbus_frame(const uint8_t *req, size_t len, uint8_t *rep)
{
    uint8_t fc = req[7];
    const uint8_t *pdu = req + 8;
    size_t n = 0;
    int err = 0;

    memcpy(rep, req, 7);
    rep[7] = fc;
    if ((fc == 3 || fc == 4) && len >= 12)
    {
        int count = be16(pdu + 2);
        err = read_registers(fc == 4, be16(pdu), count, rep + 9);
        if (!err)
        {
            rep[8] = (uint8_t)(2 * count);
            n = 2 + 2 * count;
        }
    }
    else if (fc == 16 && len >= 13)
    {
        err = write_registers(be16(pdu), be16(pdu + 2), pdu + 5);
        if (!err)
        {
            memcpy(rep + 8, pdu, 4);
            n = 5;
        }
    }
    else if (fc == 43 && len >= 11 && pdu[0] == 14)
    {
        /* Read Device Identification, product name (object 4) */
        size_t name = strlen(g_name);
        rep[8] = 14; rep[9] = pdu[1]; rep[10] = 0x01; rep[11] = 0; rep[12] = 0; rep[13] = 1;
        rep[14] = 0x04; rep[15] = (uint8_t)name;
        memcpy(rep + 16, g_name, name);
        n = 9 + name;
    }
    else
    {
        err = 1;
    }
    if (err)
    {
        rep[7] = fc | 0x80;
        rep[8] = (uint8_t)err;
        n = 2;
    }
    rep[4] = (uint8_t)((n + 1) >> 8);
    rep[5] = (uint8_t)(n + 1);
    return 7 + n;
}

/* The CIP request of a SendRRData; returns the CIP reply length */
static size_t cip_request(const uint8_t *req, size_t len, uint8_t *rep)
{
    uint8_t service = req[0];
    size_t path = 2 * (size_t)req[1];
    const uint8_t *p = req + 2;
    const uint8_t *data = p + path;
    int cls = -1, inst = -1;
    size_t n = 4;

    for (size_t i = 0; i + 1 < path; )
    {
        if (p[i] == 0x20) { cls = p[i + 1]; i += 2; }
        else if (p[i] == 0x21) { cls = le16(p + i + 2); i += 4; }
        else if (p[i] == 0x24) { inst = p[i + 1]; i += 2; }
        else if (p[i] == 0x25) { inst = le16(p + i + 2); i += 4; }
        else break;
    }
    rep[0] = service | 0x80;
    rep[1] = 0;
    rep[2] = 0;
    rep[3] = 0;
    if (cls != 0x44 || inst != 1)
    {
        rep[2] = 0x05;      /* path destination unknown */
    }
    else if ((service == 0x4D || service == 0x4E) && len >= 2 + path + 4)
    {
        int count = le16(data + 2);
        if (read_registers(service == 0x4D, le16(data), count, rep + 4) == 0)
        {
            n += 2 * count;
        }
        else
        {
            rep[2] = 0x04;  /* path segment error */
        }
    }
    else if (service == 0x50 && len >= 2 + path + 4)
    {
        int count = le16(data + 2);
        if (len >= 2 + path + 4 + 2 * count && write_registers(le16(data), count, data + 4) == 0)
        {
            memcpy(rep + 4, data, 4);
            n += 4;
        }
        else
        {
            rep[2] = 0x04;
        }
    }
    else
    {
        rep[2] = 0x08;      /* service not supported */
    }
    return n;
}

/* One encapsulation packet; returns the reply length, 0 for none, -1 to close */
static long eip_packet(const uint8_t *req, size_t len, uint8_t *rep)
{
    uint16_t command = le16(req);
    size_t n = 0;

    memcpy(rep, req, 24);
    put_le32(rep + 8, 0);
    switch (command)
    {
        case 0x65:  /* RegisterSession */
            put_le32(rep + 4, 0x1000 + (uint32_t)getpid());
            memcpy(rep + 24, req + 24, 4);
            n = 4;
            break;
        case 0x66:  /* UnRegisterSession */
            return -1;
        case 0x6F:  /* SendRRData: handle, timeout, 2 items: null address, unconnected data */
        {
            const uint8_t *cpf = req + 24;
            if (len < 24 + 16 || le16(cpf + 6) != 2 || le16(cpf + 12) != 0xB2)
            {
                put_le32(rep + 8, 0x03);    /* incorrect data */
                break;
            }
            memcpy(rep + 24, cpf, 16);
            size_t cip = cip_request(cpf + 16, le16(cpf + 14), rep + 40);
            put_le16(rep + 24 + 14, (uint16_t)cip);
            n = 16 + cip;
            break;
        }
        default:
            put_le32(rep + 8, 0x01);        /* invalid command */
            break;
    }
    put_le16(rep + 2, (uint16_t)n);
    return (long)(24 + n);
}

static void client_data(client *c)
{
    uint8_t rep[2048];
    for (;;)
    {
        size_t need;
        long n;
        if (c->eip)
        {
            if (c->len < 24) return;
            need = 24 + le16(c->buf + 2);
        }
        else
        {
            if (c->len < 7) return;
            need = 6 + be16(c->buf + 4);
        }
        if (need > sizeof(c->buf))
        {
            close(c->fd);
            c->fd = -1;
            return;
        }
        if (c->len < need) return;
        n = c->eip ? eip_packet(c->buf, need, rep) : (long)modbus_frame(c->buf, need, rep);
        if (n < 0 || (n > 0 && write(c->fd, rep, (size_t)n) != n))
        {
            close(c->fd);
            c->fd = -1;
            return;
        }
        memmove(c->buf, c->buf + need, c->len - need);
        c->len -= need;
    }
}

static speed_t speed_of(int rate)
{
    switch (rate)
    {
        case 9600: return B9600;
        case 19200: return B19200;
        case 38400: return B38400;
        case 57600: return B57600;
        case 115200: return B115200;
        case 230400: return B230400;
        case 460800: return B460800;
    }
    return B0;
}

/* One service line; the device hears nothing sent at another baud rate */
static void serial_line(int master, const char *line)
{
    struct termios tio;
    char reply[64];
    if (tcgetattr(master, &tio) == 0 && cfgetispeed(&tio) != speed_of(atoi(device_service_get(&g_dev, "BR"))))
    {
        return;
    }
    printf("service: %s\n", line);
    fflush(stdout);
    device_service(&g_dev, line, reply, sizeof(reply));
    strcat(reply, "\r\n");
    if (write(master, reply, strlen(reply)) < 0)
    {
        perror("devsim: serial");
    }
}

static void cleanup(int sig)
{
    (void)sig;
    if (g_link)
    {
        unlink(g_link);
    }
    _exit(0);
}

int main(int argc, char **argv)
{
    int modbus = -1, eip = -1, master = -1, slave = -1;
    char line[128];
    size_t line_len = 0;

    device_init(&g_dev, DEV_DAD143);
    g_name = "DAD 143.1";
    for (int i = 1; i + 1 < argc; i += 2)
    {
        if (strcmp(argv[i], "--type") == 0 && strcmp(argv[i + 1], "egm") == 0)
        {
            device_init(&g_dev, DEV_EGM187);
            g_name = "EGM 187.1";
        }
        else if (strcmp(argv[i], "--modbus") == 0) modbus = listen_on(atoi(argv[i + 1]));
        else if (strcmp(argv[i], "--eip") == 0) eip = listen_on(atoi(argv[i + 1]));
        else if (strcmp(argv[i], "--serial") == 0) g_link = argv[i + 1];
    }
    signal(SIGTERM, cleanup);
    signal(SIGINT, cleanup);
    signal(SIGPIPE, SIG_IGN);
    if (g_link)
    {
        char name[64];
        struct termios tio;
        if (openpty(&master, &slave, name, NULL, NULL) != 0)
        {
            perror("devsim: openpty");
            return 1;
        }
        tcgetattr(slave, &tio);
        cfmakeraw(&tio);
        tcsetattr(slave, TCSANOW, &tio);
        unlink(g_link);
        if (symlink(name, g_link) != 0)
        {
            perror("devsim: symlink");
            return 1;
        }
    }
    for (int i = 0; i < MAX_CLIENTS; i++) g_clients[i].fd = -1;
    printf("devsim: %s%s%s\n", g_name, g_link ? " on " : "", g_link ? g_link : "");
    fflush(stdout);

    for (;;)
    {
        struct pollfd fds[3 + MAX_CLIENTS];
        int n = 0;
        fds[n].fd = modbus; fds[n++].events = POLLIN;
        fds[n].fd = eip; fds[n++].events = POLLIN;
        fds[n].fd = master; fds[n++].events = POLLIN;
        for (int i = 0; i < MAX_CLIENTS; i++) { fds[n].fd = g_clients[i].fd; fds[n++].events = POLLIN; }
        if (poll(fds, (nfds_t)n, -1) < 0)
        {
            if (errno == EINTR) continue;
            break;
        }
        for (int l = 0; l < 2; l++)
        {
            if (fds[l].fd >= 0 && (fds[l].revents & POLLIN))
            {
                int fd = accept(fds[l].fd, NULL, NULL);
                for (int i = 0; fd >= 0 && i < MAX_CLIENTS; i++)
                {
                    if (g_clients[i].fd < 0)
                    {
                        g_clients[i].fd = fd;
                        g_clients[i].eip = l == 1;
                        g_clients[i].len = 0;
                        fd = -1;
                    }
                }
                if (fd >= 0) close(fd);
            }
        }
        if (master >= 0 && (fds[2].revents & POLLIN))
        {
            char buf[128];
            ssize_t got = read(master, buf, sizeof(buf));
            for (ssize_t k = 0; k < got; k++)
            {
                if (buf[k] == '\r' || buf[k] == '\n')
                {
                    line[line_len] = 0;
                    if (line_len > 0) serial_line(master, line);
                    line_len = 0;
                }
                else if (line_len < sizeof(line) - 1)
                {
                    line[line_len++] = buf[k];
                }
            }
        }
        for (int i = 0; i < MAX_CLIENTS; i++)
        {
            client *c = &g_clients[i];
            if (c->fd >= 0 && (fds[3 + i].revents & (POLLIN | POLLHUP | POLLERR)))
            {
                ssize_t got = read(c->fd, c->buf + c->len, sizeof(c->buf) - c->len);
                if (got <= 0)
                {
                    close(c->fd);
                    c->fd = -1;
                    continue;
                }
                c->len += (size_t)got;
                client_data(c);
            }
        }
    }
    cleanup(0);
    return 0;
}
