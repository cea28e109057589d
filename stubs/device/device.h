/*
 * Stand-in device model shared by every device stand-in in stubs/ (the EtherCAT master
 * library stand-in, and the Modbus TCP, EtherNet/IP and serial service port faces of
 * devsim). It models a DAD 143 (one weighing channel) or an EGM 187 (up to 20 weighing
 * modules) the way the viewers see them: the cyclic process images (layouts of
 * 001_EtherCATViewer/src/Protocol.cs), the request/reply handshake on them, the object
 * dictionary behind it and the ASCII service parameters.
 */
#ifndef DEVICE_H
#define DEVICE_H

#include <stdint.h>
#include <stddef.h>

#define DEV_DAD143 1
#define DEV_EGM187 2

#define MAX_MODULES 20
#define MAX_OD 64
#define MAX_SERVICE 24

/* Errors of the model; the status word carries each as the code that the viewers' table for
   the device gives it (device_request), 0 = OK */
#define ERR_OK          0
#define ERR_NOT_FOUND   1
#define ERR_READ_ONLY   2
#define ERR_WRITE_ONLY  3
#define ERR_RANGE       4
#define ERR_CAL_CLOSED  5
#define ERR_CAL_ID      6

typedef struct
{
    uint16_t index;
    uint8_t subindex;
    uint8_t flags;
    int32_t value;
    int32_t min;
    int32_t max;
} od_entry;

/* One weighing channel: the DAD 143 itself or one EGM 187 module */
typedef struct
{
    int present;
    od_entry od[MAX_OD];
    int od_count;
    int cal_open;
    int32_t load;           /* raw sample counts of what lies on the scale */
    double zero;            /* zero set (display units) */
    double tare;            /* tare (display units) */
    int net;                /* Data 1: 0 gross, 1 net */
    int data2_type;         /* Data 2: 0 gross, 1 net, 2 tare, 3 average, 4 dosed */
    double average;
    uint8_t last_short;     /* last short command byte seen */
} channel;

typedef struct
{
    char name[8];
    char value[40];
} service_param;

typedef struct
{
    int type;
    const char *name;           /* "DAD 143" or "EGM 187" */
    int in_size;
    int out_size;
    uint8_t in[256];
    uint8_t out[64];
    uint8_t last_send;
    int toggle;
    channel ch[MAX_MODULES + 1];    /* DAD 143: ch[1]; EGM 187: ch[1..20] */
    service_param service[MAX_SERVICE];
    int service_count;
} device;

void device_init(device *dev, int type);
/* Takes the output image, carries out a newly raised request and short commands, refreshes the input image */
void device_cycle(device *dev);
int device_od_read(device *dev, int module, uint16_t index, uint8_t subindex, int32_t *value);
int device_od_write(device *dev, int module, uint16_t index, uint8_t subindex, int32_t value);
/* One service-port line ("ID", "BR 19200", ...) in, one reply line out (without CR) */
void device_service(device *dev, const char *line, char *reply, size_t size);
const char *device_service_get(device *dev, const char *name);

#endif
