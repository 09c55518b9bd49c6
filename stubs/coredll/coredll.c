/*
 * Stand-in for Windows CE's system library coredll, the device's OS, which is not rebuilt here.
 * It holds only the functions mTimeLog imports and calls: a real millisecond tick count, real
 * events (so the quit event ends the power watch thread), a power message queue that never
 * receives a power event, and drawing calls that draw nothing.
 */
#include <pthread.h>
#include <stdlib.h>
#include <time.h>

#define WAIT_OBJECT_0 0
#define WAIT_TIMEOUT 0x102
#define EVENT_PULSE 1
#define EVENT_RESET 2
#define EVENT_SET 3

/* An event, or a message queue: a queue is an event that is never set. Handles are never freed,
   since another thread may still wait on one after it is closed. */
typedef struct {
	pthread_mutex_t lock;
	pthread_cond_t changed;
	int manual, set;
} handle;

int GetTickCount(void)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	return (int)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
}

void *CreateEvent(int reserved, int manualReset, int initialState, const char *name)
{
	handle *h = calloc(1, sizeof(handle));
	pthread_mutex_init(&h->lock, NULL);
	pthread_cond_init(&h->changed, NULL);
	h->manual = manualReset;
	h->set = initialState;
	return h;
}

int EventModify(handle *h, int func)
{
	pthread_mutex_lock(&h->lock);
	h->set = func != EVENT_RESET;
	pthread_cond_broadcast(&h->changed);
	if (func == EVENT_PULSE)
		h->set = 0;
	pthread_mutex_unlock(&h->lock);
	return 1;
}

int WaitForSingleObject(handle *h, int milliseconds)
{
	struct timespec until;
	int result;
	clock_gettime(CLOCK_REALTIME, &until);
	until.tv_sec += milliseconds / 1000;
	until.tv_nsec += (milliseconds % 1000) * 1000000L;
	if (until.tv_nsec >= 1000000000L) {
		until.tv_sec++;
		until.tv_nsec -= 1000000000L;
	}
	pthread_mutex_lock(&h->lock);
	while (!h->set && milliseconds != 0 && pthread_cond_timedwait(&h->changed, &h->lock, &until) == 0)
		;
	result = h->set ? WAIT_OBJECT_0 : WAIT_TIMEOUT;
	if (h->set && !h->manual)
		h->set = 0;
	pthread_mutex_unlock(&h->lock);
	return result;
}

int CloseHandle(handle *h)
{
	return h != NULL;
}

void *CreateMsgQueue(const char *name, void *options)
{
	return CreateEvent(0, 1, 0, name);
}

int ReadMsgQueue(handle *h, void *buffer, int size, int *read, int timeout, int *flags)
{
	*read = 0;
	*flags = 0;
	return 0;
}

void *RequestPowerNotifications(handle *queue, int flags)
{
	return queue;
}

void *GetCapture(void) { return NULL; }
void *GetDC(void *window) { return NULL; }
void ReleaseDC(void *window, void *dc) { }
int GradientFill(void *dc, void *vertex, int vertices, void *mesh, int meshes, int mode) { return 1; }
