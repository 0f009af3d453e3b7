/*
 * Stand-in for libbiodaq.so, the lane I/O card's native driver, which can't be had here.
 * It simulates one DIO card, device number 0, with 8 ports and one DIO module: what is written
 * to a port is what is read from it. It exports only the functions that BDaqApi declares.
 */
#include <stdint.h>
#include <string.h>
#include <uchar.h>

#define SUCCESS 0u
#define ERROR_HANDLE_NOT_VALID 0xE0000001u
#define ERROR_PARAM_OUT_OF_RANGE 0xE0000002u
#define ERROR_PROPERTY_NOT_SUPPORTED 0xE0000003u
#define ERROR_DEVICE_NOT_EXIST 0xE0000004u

#define MODULE_DIO 5
#define PORT_COUNT 8

enum { CFG_DESCRIPTION = 1, CFG_FEATURE_PORTS_COUNT = 2, CFG_FEATURE_PORTS_TYPE = 3 };

static const char device_name[] = "Lane DIO stand-in,BID#0";
static const char16_t description[] = u"Lane DIO stand-in,BID#0";
static int device, dio;
static uint8_t ports[PORT_COUNT];

static uint32_t copy_out(const void *data, int length, int buffer_size, void *buffer, int *data_length)
{
    *data_length = length;
    if (buffer != NULL && buffer_size > 0)
        memcpy(buffer, data, (size_t)(buffer_size < length ? buffer_size : length));
    return SUCCESS;
}

uint32_t AdxDeviceGetLinkageInfo(int32_t parent, int32_t index, int32_t *device_number, char *name, int32_t *name_length)
{
    if (index != 0) {
        *device_number = -1;
        return ERROR_DEVICE_NOT_EXIST;
    }
    *device_number = 0;
    strcpy(name, device_name);
    *name_length = (int32_t)strlen(device_name);
    return SUCCESS;
}

uint32_t AdxDeviceOpen(int32_t device_number, int32_t access_mode, void **handle)
{
    *handle = device_number == 0 ? &device : NULL;
    return device_number == 0 ? SUCCESS : ERROR_DEVICE_NOT_EXIST;
}

uint32_t AdxDeviceClose(void *handle)
{
    return handle == &device ? SUCCESS : ERROR_HANDLE_NOT_VALID;
}

uint32_t AdxDeviceGetModuleHandle(void *handle, int32_t type, int32_t index, void **module)
{
    *module = NULL;
    if (handle != &device)
        return ERROR_HANDLE_NOT_VALID;
    if (type != MODULE_DIO || index != 0)
        return ERROR_PARAM_OUT_OF_RANGE;
    *module = &dio;
    return SUCCESS;
}

uint32_t AdxPropertyRead(void *target, int32_t id, int32_t buffer_size, void *buffer, int32_t *data_length)
{
    static const int32_t port_count = PORT_COUNT;
    static const uint8_t port_types[PORT_COUNT] = { 3, 3, 3, 3, 3, 3, 3, 3 };
    *data_length = 0;
    if (target != &device && target != &dio)
        return ERROR_HANDLE_NOT_VALID;
    if (target == &device && id == CFG_DESCRIPTION)
        return copy_out(description, sizeof description, buffer_size, buffer, data_length);
    if (target == &dio && id == CFG_FEATURE_PORTS_COUNT)
        return copy_out(&port_count, sizeof port_count, buffer_size, buffer, data_length);
    if (target == &dio && id == CFG_FEATURE_PORTS_TYPE)
        return copy_out(port_types, sizeof port_types, buffer_size, buffer, data_length);
    return ERROR_PROPERTY_NOT_SUPPORTED;
}

static uint32_t check_ports(void *handle, int32_t port, int32_t count)
{
    if (handle != &dio)
        return ERROR_HANDLE_NOT_VALID;
    return port < 0 || count < 0 || port + count > PORT_COUNT ? ERROR_PARAM_OUT_OF_RANGE : SUCCESS;
}

uint32_t AdxDioReadDoPorts(void *handle, int32_t port, int32_t count, uint8_t *data)
{
    uint32_t ret = check_ports(handle, port, count);
    if (ret == SUCCESS)
        memcpy(data, ports + port, (size_t)count);
    return ret;
}

uint32_t AdxDioWriteDoPorts(void *handle, int32_t port, int32_t count, const uint8_t *data)
{
    uint32_t ret = check_ports(handle, port, count);
    if (ret == SUCCESS)
        memcpy(ports + port, data, (size_t)count);
    return ret;
}
