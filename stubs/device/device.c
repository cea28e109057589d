/*
 * Stand-in device model (see device.h): a DAD 143 or an EGM 187 with its weighing
 * channels, object dictionary, cyclic handshake and service parameters.
 */
#include "device.h"

#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <math.h>

#define F_RO     0x01   /* read only */
#define F_WO     0x02   /* write only */
#define F_TAC    0x04   /* calibration protected: needs Calibrate Enable */
#define F_ACTION 0x08   /* a write carries out an action */

/* Object dictionary of a weighing channel: index, subindex, flags, default, min, max */
static const od_entry od_defaults[] =
{
    /* Calibration */
    { 0x2200, 0x01, 0, 1, 0, 65535 },                       /* CE  calibrate enable counter */
    { 0x2200, 0x02, F_WO | F_TAC | F_ACTION, 0, 0, 0 },     /* CZ  calibrate zero */
    { 0x2200, 0x03, F_TAC | F_ACTION, 10000, 1, 999999 },   /* CG  calibrate span with this weight */
    { 0x2200, 0x04, F_WO | F_ACTION, 0, 0, 0 },             /* CB2 reset tare before a calibration */
    { 0x2200, 0x05, F_TAC, 100000, -8000000, 8000000 },     /* AZ  absolute zero (sample counts) */
    { 0x2200, 0x06, F_TAC, 20000, 1, 40000 },               /* AG  absolute gain (mV/V x 10000) */
    { 0x2200, 0x07, F_TAC, 10000, 1, 999999 },              /* CV  calibration value (display counts) */
    { 0x2200, 0x08, F_WO | F_ACTION, 0, 0, 0 },             /* CS  save calibration */
    { 0x2200, 0x09, F_RO, 0, -8000000, 8000000 },           /* GS  sample */
    { 0x2200, 0x0A, F_TAC, -100, -999999, 999999 },         /* CI  minimum */
    { 0x2200, 0x0B, F_TAC, 30000, 0, 999999 },              /* CM1 maximum range 1 */
    { 0x2200, 0x0C, F_TAC, 0, 0, 999999 },                  /* CM2 maximum range 2 */
    { 0x2200, 0x0D, F_TAC, 0, 0, 999999 },                  /* CM3 maximum range 3 */
    { 0x2200, 0x0E, F_TAC, 0, 0, 1 },                       /* MR  multi range */
    { 0x2300, 0x0B, F_TAC, 1, 0, 5 },                       /* DP  decimal point */
    { 0x2300, 0x0C, F_TAC, 1, 1, 500 },                     /* DS  display step */
    { 0x2300, 0x0D, F_TAC, 0, 0, 1 },                       /* TN  tare non volatile */
    { 0x2300, 0x0E, F_TAC, 0, 0, 1 },                       /* ZN  zero non volatile */
    { 0x2300, 0x0F, F_TAC, 0, 0, 3 },                       /* FT  firmware type */
    { 0x2300, 0x10, F_TAC, 0, 0, 100 },                     /* ZI  initial zero range (%) */
    { 0x2300, 0x11, F_TAC, 2, 0, 100 },                     /* ZR  zero range (%) */
    { 0x2300, 0x12, F_TAC, 0, 0, 100 },                     /* ZT  zero track */
    { 0x2300, 0x13, F_TAC, 0, 0, 2 },                       /* TM  tare mode */
    { 0x2300, 0x14, F_TAC, 0, 0, 2 },                       /* ZM  zero mode */
    /* Filter and motion */
    { 0x2400, 0x01, 0, 0, 0, 1 },                           /* FM  filter mode */
    { 0x2400, 0x02, 0, 3, 0, 9 },                           /* FL  filter value */
    { 0x2400, 0x03, 0, 2, 0, 9999 },                        /* NR  no motion range */
    { 0x2400, 0x04, 0, 500, 0, 9999 },                      /* NT  no motion time (ms) */
    /* Save commands */
    { 0x2500, 0x01, F_WO | F_ACTION, 0, 0, 0 },             /* WP  write parameters */
    { 0x2500, 0x02, F_WO | F_ACTION, 0, 0, 0 },             /* AS  analog save */
    { 0x2500, 0x03, F_WO | F_ACTION, 0, 0, 0 },             /* SS  save setpoints */
    { 0x2500, 0x04, F_WO | F_ACTION, 0, 0, 0 },             /* SL  save flow */
    { 0x2500, 0x05, F_WO | F_ACTION, 0, 0, 0 },             /* FD  factory default */
    /* Digital I/O */
    { 0x2600, 0x01, F_RO, 0, 0, 255 },                      /* IN  inputs */
    { 0x2600, 0x02, 0, 0, 0, 15 },                          /* IO  outputs */
    /* Filling */
    { 0x2700, 0x03, 0, 0, 0, 999999 },                      /* PD3 */
    { 0x2700, 0x04, 0, 0, 0, 999999 },                      /* PD4 */
    { 0x2700, 0x05, 0, 0, 0, 999999 },                      /* PD5 */
    { 0x2700, 0x0A, 0, 0, 0, 999999 },                      /* PD10 */
    { 0x2700, 0x0B, 0, 0, 0, 999999 },                      /* PD11 */
    { 0x2700, 0x0C, 0, 0, 0, 999999 },                      /* PD12 */
    { 0x2700, 0x13, 0, 0, 0, 999999 },                      /* PD19 */
    { 0x2700, 0x14, 0, 0, 0, 999999 },                      /* PD20 */
    { 0x2700, 0x15, 0, 0, 0, 999999 },                      /* PD21 */
    { 0x2700, 0x16, 0, 0, 0, 999999 },                      /* PD22 */
    /* Identification */
    { 0x2900, 0x08, F_RO, 0, 0, 65535 },                    /* ID  device id, bytes swapped */
    { 0x2900, 0x09, F_RO, 0x0102, 0, 65535 },               /* IV  version, bytes swapped */
};

static od_entry *od_find(channel *c, uint16_t index, uint8_t subindex)
{
    for (int i = 0; i < c->od_count; i++)
    {
        if (c->od[i].index == index && c->od[i].subindex == subindex)
        {
            return &c->od[i];
        }
    }
    return NULL;
}

static int32_t od_value(channel *c, uint16_t index, uint8_t subindex)
{
    od_entry *e = od_find(c, index, subindex);
    return e ? e->value : 0;
}

/* "1430" is held as 0x3014: the viewers swap the two bytes back */
static int32_t swapped_id(const char *id)
{
    int v = (int)strtol(id, NULL, 16);
    return ((v & 0xFF) << 8) | ((v >> 8) & 0xFF);
}

static void channel_init(channel *c, const char *id, int32_t load)
{
    memset(c, 0, sizeof(*c));
    c->present = 1;
    c->od_count = (int)(sizeof(od_defaults) / sizeof(od_defaults[0]));
    memcpy(c->od, od_defaults, sizeof(od_defaults));
    od_find(c, 0x2900, 0x08)->value = swapped_id(id);
    c->load = load;
}

/* Raw sample: zero point plus what lies on the scale */
static int32_t channel_sample(channel *c)
{
    return 100000 + c->load;
}

/* Calibrated weight in display units: (sample - AZ) * CV / (AG * 10) / 10^DP */
static double channel_calibrated(channel *c)
{
    double counts = (double)(channel_sample(c) - od_value(c, 0x2200, 0x05)) * od_value(c, 0x2200, 0x07) / (od_value(c, 0x2200, 0x06) * 10.0);
    int32_t step = od_value(c, 0x2300, 0x0C);
    if (step > 1)
    {
        counts = floor(counts / step + 0.5) * step;
    }
    return counts / pow(10, od_value(c, 0x2300, 0x0B));
}

static double channel_gross(channel *c)
{
    return channel_calibrated(c) - c->zero;
}

static double channel_data2(channel *c)
{
    double gross = channel_gross(c);
    switch (c->data2_type)
    {
        case 1: return gross - c->tare;
        case 2: return c->tare;
        case 3: return c->average;
        case 4: return 0;           /* nothing dosed: no filling cycle runs */
        default: return gross;
    }
}

/* Status bits: 0x01 under range, 0x02 over range, 0x08 zero set, 0x10 stable, 0x20 tared */
static uint8_t channel_status(channel *c)
{
    double scale = pow(10, od_value(c, 0x2300, 0x0B));
    double gross = channel_gross(c);
    uint8_t status = 0x10;
    if (gross * scale < od_value(c, 0x2200, 0x0A))
    {
        status |= 0x01;
    }
    else if (gross * scale > od_value(c, 0x2200, 0x0B))
    {
        status |= 0x02;
    }
    if (c->zero != 0)
    {
        status |= 0x08;
    }
    if (c->tare != 0)
    {
        status |= 0x20;
    }
    return status;
}

/* Short commands: 8 set tare, 4 reset tare, 2 set zero, 1 reset zero; EGM 187 also 0x80 gross, 0x40 net */
static void channel_short(channel *c, uint8_t cmd)
{
    if (cmd == c->last_short)
    {
        return;
    }
    c->last_short = cmd;
    if (cmd & 0x80)
    {
        c->net = 0;
    }
    if (cmd & 0x40)
    {
        c->net = 1;
    }
    if (cmd & 0x08)
    {
        c->tare = channel_gross(c);
    }
    if (cmd & 0x04)
    {
        c->tare = 0;
    }
    if (cmd & 0x02)
    {
        c->zero = channel_calibrated(c);
    }
    if (cmd & 0x01)
    {
        c->zero = 0;
    }
}

static int channel_write(channel *c, od_entry *e, int32_t value)
{
    if (e->flags & F_RO)
    {
        return ERR_READ_ONLY;
    }
    if ((e->flags & F_TAC) && !c->cal_open)
    {
        return ERR_CAL_CLOSED;
    }
    if (!(e->flags & F_ACTION) && (value < e->min || value > e->max))
    {
        return ERR_RANGE;
    }
    switch ((e->index << 8) | e->subindex)
    {
        case 0x220001:      /* CE: writing the current counter opens the calibration */
            if (value != e->value)
            {
                return ERR_CAL_ID;
            }
            c->cal_open = 1;
            return ERR_OK;
        case 0x220002:      /* CZ: the current sample becomes the absolute zero */
            od_find(c, 0x2200, 0x05)->value = channel_sample(c);
            c->zero = 0;
            return ERR_OK;
        case 0x220003:      /* CG: the current load becomes the span for this weight */
            if (value < e->min || channel_sample(c) - od_value(c, 0x2200, 0x05) < 10)
            {
                return ERR_RANGE;
            }
            od_find(c, 0x2200, 0x06)->value = (channel_sample(c) - od_value(c, 0x2200, 0x05)) / 10;
            od_find(c, 0x2200, 0x07)->value = value;
            e->value = value;
            return ERR_OK;
        case 0x220004:      /* CB2 */
            c->tare = 0;
            return ERR_OK;
        case 0x220008:      /* CS: closes the calibration and counts it */
            c->cal_open = 0;
            od_find(c, 0x2200, 0x01)->value++;
            return ERR_OK;
        case 0x250005:      /* FD: factory default of every writable entry */
            for (int i = 0; i < c->od_count; i++)
            {
                if (!(c->od[i].flags & F_RO) && c->od[i].index != 0x2200)
                {
                    c->od[i].value = od_defaults[i].value;
                }
            }
            return ERR_OK;
    }
    if (!(e->flags & F_ACTION))
    {
        e->value = value;
    }
    return ERR_OK;
}

static channel *device_channel(device *dev, int module)
{
    if (dev->type == DEV_DAD143)
    {
        return &dev->ch[1];
    }
    if (module < 1 || module > MAX_MODULES || !dev->ch[module].present)
    {
        return NULL;
    }
    return &dev->ch[module];
}

int device_od_read(device *dev, int module, uint16_t index, uint8_t subindex, int32_t *value)
{
    channel *c = device_channel(dev, module);
    od_entry *e = c ? od_find(c, index, subindex) : NULL;
    if (!e)
    {
        return ERR_NOT_FOUND;
    }
    if (e->flags & F_WO)
    {
        return ERR_WRITE_ONLY;
    }
    if (index == 0x2200 && subindex == 0x09)
    {
        e->value = channel_sample(c);
    }
    *value = e->value;
    return ERR_OK;
}

int device_od_write(device *dev, int module, uint16_t index, uint8_t subindex, int32_t value)
{
    channel *c = device_channel(dev, module);
    od_entry *e = c ? od_find(c, index, subindex) : NULL;
    if (!e)
    {
        return ERR_NOT_FOUND;
    }
    return channel_write(c, e, value);
}

static void put32(uint8_t *p, int32_t v)
{
    memcpy(p, &v, 4);
}

static int32_t get32(const uint8_t *p)
{
    int32_t v;
    memcpy(&v, p, 4);
    return v;
}

static void put_float(uint8_t *p, double v)
{
    float f = (float)v;
    memcpy(p, &f, 4);
}

/* Status codes of the errors above in TerminalWindowCAN.WriteStatusValue's tables, the nearest
   entry where a table has no exact one: the DAD 143's, and the one of every other device */
static const uint8_t dad_codes[] = { 0, 0x01, 0x07, 0x06, 0x03, 0x04, 0x05 };
static const uint8_t egm_codes[] = { 0, 0x05, 0x06, 0x07, 0x04, 0x05, 0x05 };

/* Runs the request in the output image when its send flag has just been raised */
static void device_request(device *dev, int send_at, int rw_at, int index_at, int sub_at, int value_at,
                           int module, int status_at, int result_at)
{
    uint8_t send = dev->out[send_at];
    if (send && !dev->last_send)
    {
        uint16_t index = (uint16_t)(dev->out[index_at] | (dev->out[index_at + 1] << 8));
        uint8_t subindex = dev->out[sub_at];
        int32_t value = 0;
        int err;
        if (dev->out[rw_at])
        {
            err = device_od_read(dev, module, index, subindex, &value);
        }
        else
        {
            err = device_od_write(dev, module, index, subindex, get32(&dev->out[value_at]));
        }
        dev->toggle ^= 0x80;
        put32(&dev->in[status_at], dev->toggle | (dev->type == DEV_DAD143 ? dad_codes : egm_codes)[err]);
        put32(&dev->in[result_at], err == ERR_OK ? value : 0);
    }
    dev->last_send = send;
}

static void channel_report(channel *c, uint8_t *p)
{
    double gross = channel_gross(c);
    c->average = (c->average * 7 + gross) / 8;
    put_float(p, c->net ? gross - c->tare : gross);
    put_float(p + 4, channel_data2(c));
    p[8] = channel_status(c);
}

void device_cycle(device *dev)
{
    if (dev->type == DEV_DAD143)
    {
        /* out: [0-3] value, [4-5] index, [6] subindex, [7] read, [8] send, [9] short, [10] gross/net, [11] Data 2 type */
        channel *c = &dev->ch[1];
        device_request(dev, 8, 7, 4, 6, 0, 1, 0, 4);
        channel_short(c, dev->out[9]);
        c->net = dev->out[10] != 0;
        c->data2_type = dev->out[11] <= 4 ? dev->out[11] : 0;
        /* in: [0-3] status, [4-7] result, [8] Data 1, [12] Data 2, [16] status, [18] I/O, [19] gross/net, [20] Data 2 type */
        channel_report(c, &dev->in[8]);
        dev->in[18] = (uint8_t)((od_value(c, 0x2600, 0x01) & 0x03) | ((od_value(c, 0x2600, 0x02) & 0x07) << 4));
        dev->in[19] = (uint8_t)c->net;
        dev->in[20] = (uint8_t)c->data2_type;
    }
    else
    {
        /* out: [0] module, [1] subindex, [2-3] index, [4-7] value, [10] read, [11] send, [11 + m] module m short command */
        uint32_t active = 0;
        device_request(dev, 11, 10, 2, 1, 4, dev->out[0], 4, 8);
        for (int m = 1; m <= MAX_MODULES; m++)
        {
            channel *c = &dev->ch[m];
            if (!c->present)
            {
                continue;
            }
            active |= 1u << (m - 1);
            if (11 + m < dev->out_size)
            {
                channel_short(c, dev->out[11 + m]);
            }
            /* in per module from 12 * (m - 1): [12] Data 1, [16] Data 2, [20] status, [21] I/O, [22] gross/net, [23] Data 2 type */
            uint8_t *p = &dev->in[12 * (m - 1)];
            channel_report(c, p + 12);
            p[21] = (uint8_t)(od_value(c, 0x2600, 0x02) & 0x0F);
            p[22] = (uint8_t)c->net;
            p[23] = (uint8_t)c->data2_type;
        }
        put32(&dev->in[0], (int32_t)active);
    }
}

static void service_set(device *dev, const char *name, const char *value)
{
    for (int i = 0; i < dev->service_count; i++)
    {
        if (strcmp(dev->service[i].name, name) == 0)
        {
            snprintf(dev->service[i].value, sizeof(dev->service[i].value), "%s", value);
            return;
        }
    }
    if (dev->service_count < MAX_SERVICE)
    {
        snprintf(dev->service[dev->service_count].name, sizeof(dev->service[0].name), "%s", name);
        snprintf(dev->service[dev->service_count].value, sizeof(dev->service[0].value), "%s", value);
        dev->service_count++;
    }
}

const char *device_service_get(device *dev, const char *name)
{
    for (int i = 0; i < dev->service_count; i++)
    {
        if (strcmp(dev->service[i].name, name) == 0)
        {
            return dev->service[i].value;
        }
    }
    return NULL;
}

static void service_defaults(device *dev)
{
    int egm = dev->type == DEV_EGM187;
    dev->service_count = 0;
    service_set(dev, "ID", egm ? "1870" : "1430");
    service_set(dev, "IV", egm ? "2.01" : "1.02");
    /* EGM 187: address method index with its name; DAD 143: EtherCAT identification value */
    service_set(dev, "AP", egm ? "000 STATIC" : "1.00");
    service_set(dev, "BR", "19200");
    service_set(dev, "CB", "250");
    service_set(dev, "PS", egm ? "004" : "003");
    service_set(dev, "FT", egm ? "004" : "003");
    service_set(dev, "NA", "192.168.0.100");
    service_set(dev, "NG", "192.168.0.1");
    service_set(dev, "NM", "255.255.255.0");
    service_set(dev, "MA1", "00:30:11:00:00:01");
    service_set(dev, "MA2", "00:30:11:00:00:02");
    service_set(dev, "MA3", "00:30:11:00:00:03");
    service_set(dev, "MA4", "00:30:11:00:00:04");
    service_set(dev, "RS", egm ? "18700042" : "14300042");
    service_set(dev, "DN", egm ? "egm187" : "dad143");
}

void device_service(device *dev, const char *line, char *reply, size_t size)
{
    char name[8] = "";
    const char *value;
    size_t n = 0;

    while (line[n] && line[n] != ' ' && n < sizeof(name) - 1)
    {
        name[n] = line[n];
        n++;
    }
    name[n] = 0;
    value = line + n;
    while (*value == ' ')
    {
        value++;
    }

    /* Action commands */
    if (strcmp(name, "WP") == 0 || strcmp(name, "FU") == 0 || strcmp(name, "SR") == 0)
    {
        snprintf(reply, size, "OK");
        return;
    }
    if (strcmp(name, "FD") == 0)
    {
        if (dev->type != DEV_EGM187)
        {
            snprintf(reply, size, "ERR");
            return;
        }
        service_defaults(dev);
        snprintf(reply, size, "OK");
        return;
    }

    const char *current = device_service_get(dev, name);
    if (!current)
    {
        snprintf(reply, size, "ERR");
        return;
    }
    if (*value == 0)
    {
        snprintf(reply, size, "%s", current);
        return;
    }
    /* Writes: identification, serial number and MAC addresses are fixed */
    if (strcmp(name, "ID") == 0 || strcmp(name, "IV") == 0 || strcmp(name, "RS") == 0 || strncmp(name, "MA", 2) == 0)
    {
        snprintf(reply, size, "ERR");
        return;
    }
    if (strcmp(name, "BR") == 0)
    {
        static const int rates[] = { 9600, 19200, 38400, 57600, 115200, 230400, 460800 };
        int rate = atoi(value);
        int ok = 0;
        for (size_t i = 0; i < sizeof(rates) / sizeof(rates[0]); i++)
        {
            if (rate == rates[i] || (rate == (int)i && strlen(value) == 1))
            {
                char text[16];
                snprintf(text, sizeof(text), "%d", rates[i]);
                service_set(dev, "BR", text);
                ok = 1;
            }
        }
        snprintf(reply, size, ok ? "OK" : "ERR");
        return;
    }
    if (strcmp(name, "PS") == 0 || strcmp(name, "FT") == 0)
    {
        int type = atoi(value);
        char text[8];
        if (type < 1 || type > 4)
        {
            snprintf(reply, size, "ERR");
            return;
        }
        snprintf(text, sizeof(text), "%03d", type);
        service_set(dev, name, text);
        snprintf(reply, size, "OK");
        return;
    }
    if (strcmp(name, "AP") == 0 && dev->type == DEV_EGM187)
    {
        static const char *methods[] = { "STATIC", "BOOTP", "DHCP" };
        int method = atoi(value);
        char text[24];
        if (method < 0 || method > 2)
        {
            snprintf(reply, size, "ERR");
            return;
        }
        snprintf(text, sizeof(text), "%03d %s", method, methods[method]);
        service_set(dev, "AP", text);
        snprintf(reply, size, "OK");
        return;
    }
    service_set(dev, name, value);
    snprintf(reply, size, "OK");
}

void device_init(device *dev, int type)
{
    memset(dev, 0, sizeof(*dev));
    dev->type = type;
    if (type == DEV_DAD143)
    {
        dev->name = "DAD 143";
        dev->in_size = 21;
        dev->out_size = 12;
        channel_init(&dev->ch[1], "1430", 123450);
    }
    else
    {
        dev->name = "EGM 187";
        dev->in_size = 252;
        dev->out_size = 32;
        /* modules at addresses 1, 2 and 4 */
        channel_init(&dev->ch[1], "1520", 52000);
        channel_init(&dev->ch[2], "1524", 87500);
        channel_init(&dev->ch[4], "6410", 250000);
    }
    service_defaults(dev);
    device_cycle(dev);
}
