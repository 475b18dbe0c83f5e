/*
 * Stand-in for the MVS2623 USB-CAN adapter and its driver MVS2623_CAN.dll: a loopback
 * adapter, not the real one. Each frame sent comes back into the receive FIFO when the
 * filters keep it. Set MVS2623_CAN_NO_DEVICE to act as if no adapter is plugged in.
 * Built as libMVS2623_CAN.so, which Mono loads for DllImport("MVS2623_CAN.dll").
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

typedef struct {
    uint16_t ide;
    uint32_t id;
    uint16_t dlc;
    uint8_t data[8];
    uint16_t rtr;
} can_msg_t;

typedef struct {
    uint16_t num;
    uint32_t id;
    uint32_t mid;
    uint16_t rtr;
    uint16_t ide;
    uint16_t act;
} can_filter_t;

#define FIFO_SIZE 64
#define FILTER_BANKS 14
#define COMMAND_ERROR 0xFF

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t received = PTHREAD_COND_INITIALIZER;
static int connected;
static int speed;
static uint8_t error_code;
static can_filter_t filters[FILTER_BANKS];
static can_msg_t fifo[FIFO_SIZE];
static int fifo_head, fifo_count;

static int refuse(void)
{
    error_code = COMMAND_ERROR;
    return 0;
}

static int filters_keep(const can_msg_t *msg)
{
    int any_active = 0;
    for (int i = 0; i < FILTER_BANKS; i++) {
        const can_filter_t *f = &filters[i];
        if (!f->act)
            continue;
        any_active = 1;
        if ((msg->id & f->mid) == (f->id & f->mid) && msg->ide == f->ide && msg->rtr == f->rtr)
            return 1;
    }
    return !any_active;
}

void CAN_Get_DLL_Version(int32_t *major, int32_t *minor)
{
    *major = 0;
    *minor = 1;
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_Get_DLL_Version() = %d.%d\n", *major, *minor);
}

int CAN_Connect(void)
{
    pthread_mutex_lock(&lock);
    connected = getenv("MVS2623_CAN_NO_DEVICE") == NULL;
    for (int i = 0; i < FILTER_BANKS; i++)
        filters[i].act = 0;
    fifo_count = 0;
    error_code = 0;
    int result = connected;
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_Connect() = %d\n", result);
    return result;
}

void CAN_Disconnect(void)
{
    pthread_mutex_lock(&lock);
    connected = 0;
    fifo_count = 0;
    pthread_cond_broadcast(&received);
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_Disconnect()\n");
}

int CAN_ReadFWVersion(uint8_t *ver)
{
    pthread_mutex_lock(&lock);
    int result = connected;
    if (result)
        *ver = 1;
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_ReadFWVersion() = %d\n", result);
    return result;
}

int CAN_SetCANSpeed(int32_t code)
{
    pthread_mutex_lock(&lock);
    int result = 0;
    if (connected) {
        if (code < 0 || code > 15)
            result = refuse();
        else {
            speed = code;
            result = 1;
        }
    }
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_SetCANSpeed(%d) = %d\n", code, result);
    return result;
}

int CAN_SetCANFilter(can_filter_t *filter)
{
    pthread_mutex_lock(&lock);
    int result = 0;
    if (connected) {
        if (filter->num >= FILTER_BANKS || filter->rtr > 1 || filter->ide > 1 || filter->act > 1)
            result = refuse();
        else {
            filters[filter->num] = *filter;
            result = 1;
        }
    }
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_SetCANFilter(num %u, id 0x%X, mid 0x%X, rtr %u, ide %u, act %u) = %d\n",
            filter->num, filter->id, filter->mid, filter->rtr, filter->ide, filter->act, result);
    return result;
}

int CAN_SetCANSendMessage(can_msg_t *msg)
{
    pthread_mutex_lock(&lock);
    int result = 0;
    if (connected) {
        if (msg->dlc > 8 || msg->ide > 1 || msg->rtr > 1)
            result = refuse();
        else {
            if (filters_keep(msg) && fifo_count < FIFO_SIZE) {
                fifo[(fifo_head + fifo_count) % FIFO_SIZE] = *msg;
                fifo_count++;
                pthread_cond_signal(&received);
            }
            result = 1;
        }
    }
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_SetCANSendMessage(id 0x%X, ide %u, rtr %u, dlc %u) = %d\n",
            msg->id, msg->ide, msg->rtr, msg->dlc, result);
    return result;
}

int CAN_SetCANStopTransmit(void)
{
    pthread_mutex_lock(&lock);
    int result = connected;
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_SetCANStopTransmit() = %d\n", result);
    return result;
}

/* A call made while not connected returns 0 at once and prints nothing: after close, the
 * receive loop may call again many times before it sees its stop flag. */
int CAN_Receive_Block(can_msg_t *msg)
{
    pthread_mutex_lock(&lock);
    if (!connected) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    while (connected && fifo_count == 0)
        pthread_cond_wait(&received, &lock);
    int result = connected;
    if (result) {
        *msg = fifo[fifo_head];
        fifo_head = (fifo_head + 1) % FIFO_SIZE;
        fifo_count--;
    }
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_Receive_Block() = %d\n", result);
    return result;
}

int CAN_SetCANClearReceiveFIFO(void)
{
    pthread_mutex_lock(&lock);
    int result = connected;
    if (result)
        fifo_count = 0;
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_SetCANClearReceiveFIFO() = %d\n", result);
    return result;
}

int CAN_GetCANErrorCode(uint8_t *code)
{
    pthread_mutex_lock(&lock);
    int result = connected;
    if (result) {
        *code = error_code;
        error_code = 0;
    }
    pthread_mutex_unlock(&lock);
    fprintf(stderr, "MVS2623_CAN stand-in: CAN_GetCANErrorCode(0x%02X) = %d\n", *code, result);
    return result;
}
