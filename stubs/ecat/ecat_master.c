/*
 * Stand-in for the native EtherCAT master wrapper library that ECAT_Driver
 * (001_EtherCATViewer/src/ECAT_Driver.cs) imports as "ECAT_Master". Npcap, the master and
 * real slaves can't be had here: this library simulates a bus on the chosen adapter with
 * two slaves, a DAD 143 and an EGM 187, on the device model of stubs/device. The process
 * images, the cyclic handshake and the CoE SDO transfers (ReadPDO/WritePDO) all work on
 * that model.
 */
#include "../device/device.h"

#include <net/if.h>
#include <stdio.h>
#include <string.h>

#define SLAVES 2

/* DeviceInfoParam in 001_EtherCATViewer/src/Strings.cs */
enum { P_Name = 0, P_OutputSize = 1, P_InputSize = 2, P_State = 4, P_Delay = 5, P_Config_Address = 6,
       P_ManufacturerId = 7, P_TypeId = 8, P_Rev = 9, P_MailboxProtocol = 10 };

static device g_slaves[SLAVES];
static int g_count;
static int g_delay;
static unsigned short g_state;

static device *slave(unsigned int number)
{
    return (number >= 1 && (int)number <= g_count) ? &g_slaves[number - 1] : NULL;
}

/* adapter: "\Device\NPF_" + the adapter id; returns the number of slaves found */
int StartActivity(const char *adapter, int delay)
{
    const char *prefix = "\\Device\\NPF_";
    g_count = 0;
    if (strncmp(adapter, prefix, strlen(prefix)) != 0 || if_nametoindex(adapter + strlen(prefix)) == 0)
    {
        return 0;
    }
    device_init(&g_slaves[0], DEV_DAD143);
    device_init(&g_slaves[1], DEV_EGM187);
    g_count = SLAVES;
    g_delay = delay;
    g_state = 0x02;     /* PreOperational */
    return g_count;
}

int Run(unsigned short state)
{
    if (g_count == 0)
    {
        return 0;
    }
    g_state = state;
    return 1;
}

void StopActivity(void)
{
    g_count = 0;
    g_state = 0;
}

int GetDevicesNumber(void)
{
    return g_count;
}

int GetDeviceIdentification(unsigned int number)
{
    return slave(number) != NULL;
}

/* Writes one identification parameter of a slave as text; returns 0 when there is none */
int GetDeviceInfo(unsigned int number, int param, char *value, int size)
{
    device *dev = slave(number);
    if (!dev || size <= 0)
    {
        return 0;
    }
    switch (param)
    {
        case P_Name: snprintf(value, size, "%s", dev->name); break;
        case P_OutputSize: snprintf(value, size, "%d", dev->out_size); break;
        case P_InputSize: snprintf(value, size, "%d", dev->in_size); break;
        case P_State: snprintf(value, size, "%d", g_state); break;
        case P_Delay: snprintf(value, size, "%d", g_delay); break;
        case P_Config_Address: snprintf(value, size, "0x%04X", 0x1000 + number); break;
        case P_ManufacturerId: snprintf(value, size, "0x%08X", 0x000004E1); break;
        case P_TypeId: snprintf(value, size, "0x%08X", dev->type == DEV_DAD143 ? 0x00001430 : 0x00001870); break;
        case P_Rev: snprintf(value, size, "0x%08X", dev->type == DEV_DAD143 ? 0x00010002 : 0x00020001); break;
        case P_MailboxProtocol: snprintf(value, size, "%d", 0x0004); break;
        default: return 0;
    }
    return 1;
}

/* Process data moves only in Operational */
int GetInput(unsigned int number, unsigned char *buffer)
{
    device *dev = slave(number);
    if (!dev || (g_state & 0x0F) != 0x08)
    {
        return 0;
    }
    device_cycle(dev);
    memcpy(buffer, dev->in, dev->in_size);
    return 1;
}

int SetOutput(unsigned int number, const unsigned char *buffer)
{
    device *dev = slave(number);
    if (!dev || (g_state & 0x0F) != 0x08)
    {
        return 0;
    }
    memcpy(dev->out, buffer, dev->out_size);
    device_cycle(dev);
    return 1;
}

/* CoE SDO upload; the EGM 187 answers for its first module. Non-zero on success. */
int ReadPDO(unsigned int number, unsigned short index, unsigned char subindex, int *size, unsigned char *buffer)
{
    device *dev = slave(number);
    int32_t value;
    if (!dev || *size < 4 || device_od_read(dev, 1, index, subindex, &value) != ERR_OK)
    {
        return 0;
    }
    memcpy(buffer, &value, 4);
    *size = 4;
    return 1;
}

/* CoE SDO download. Non-zero on success. */
int WritePDO(unsigned int number, unsigned short index, unsigned char subindex, int size, const unsigned char *buffer)
{
    device *dev = slave(number);
    int32_t value = 0;
    if (!dev || size < 1 || size > 4)
    {
        return 0;
    }
    memcpy(&value, buffer, size);
    return device_od_write(dev, 1, index, subindex, value) == ERR_OK;
}
