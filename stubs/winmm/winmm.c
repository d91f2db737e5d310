/*
 * Stand-in for the Windows sound device library winmm.dll. NO REAL AUDIO.
 *
 * Mono loads this in place of winmm.dll through a dllmap in each exe's .config:
 *   <dllmap dll="winmm.dll" target="libwinmm.so"/>
 * Build (libwinmm.so beside the exe):
 *   gcc -shared -fPIC -O2 -Wall -o libwinmm.so winmm.c -lpthread
 *
 * It implements only the waveOut and waveIn entry points that AT_1000.SoundLogic.CSoundPlay and
 * CSoundRecord call, with CALLBACK_NULL only (they poll WHDR_DONE). One thread per open device
 * takes the queued buffers at the real-time rate of the device's WAVEFORMATEX:
 *   - output: a buffer is marked WHDR_DONE once its length has "played"; the data is not used.
 *     waveOutGetPosition reports the bytes played so far (TIME_BYTES, TIME_MS, TIME_SAMPLES).
 *   - input: a buffer is filled with silence (mu-law 0xFF, 8-bit PCM 0x80, 16-bit PCM 0) and
 *     marked WHDR_DONE once its length has "recorded".
 * Struct layouts are the Win32 ones on a 64-bit process (pointer-sized DWORD_PTR), matching the
 * C# declarations in soundStructures.cs / CWaveHeader.cs on x86_64 Mono.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef uint32_t MMRESULT;

#define MMSYSERR_NOERROR      0
#define MMSYSERR_BADDEVICEID  2
#define MMSYSERR_INVALHANDLE  5
#define MMSYSERR_NOMEM        7
#define MMSYSERR_INVALFLAG    10
#define MMSYSERR_INVALPARAM   11
#define WAVERR_BADFORMAT      32
#define WAVERR_STILLPLAYING   33
#define WAVERR_UNPREPARED     34

#define WAVE_MAPPER           0xFFFFFFFFu
#define CALLBACK_TYPEMASK     0x00070000u
#define CALLBACK_NULL         0x00000000u

#define WHDR_DONE             0x00000001u
#define WHDR_PREPARED         0x00000002u
#define WHDR_INQUEUE          0x00000010u

#define TIME_MS               0x0001u
#define TIME_SAMPLES          0x0002u
#define TIME_BYTES            0x0004u

#define WAVE_FORMAT_PCM       1
#define WAVE_FORMAT_ALAW      6
#define WAVE_FORMAT_MULAW     7

typedef struct {
    uint16_t wFormatTag;
    uint16_t nChannels;
    uint32_t nSamplesPerSec;
    uint32_t nAvgBytesPerSec;
    uint16_t nBlockAlign;
    uint16_t wBitsPerSample;
    uint16_t cbSize;
} WAVEFORMATEX;

typedef struct wavehdr_tag {
    char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags;
    uint32_t dwLoops;
    struct wavehdr_tag *lpNext;
    uintptr_t reserved;
} WAVEHDR;

typedef struct {
    uint32_t wType;
    union {
        uint32_t ms;
        uint32_t sample;
        uint32_t cb;
        uint32_t ticks;
        struct { uint8_t hour, min, sec, frame, fps, dummy, pad[2]; } smpte;
        struct { uint32_t songptrpos; } midi;
    } u;
} MMTIME;

#define DEV_MAGIC 0x57415645u /* "WAVE" */

typedef struct {
    uint32_t magic;
    int input;
    WAVEFORMATEX fmt;
    pthread_mutex_t mu;
    pthread_cond_t cv;
    pthread_t thread;
    int quit;
    int started;            /* input: between waveInStart and waveInStop/Reset */
    WAVEHDR *head, *tail;   /* queued buffers, linked through lpNext */
    int64_t cur_start_ns;   /* when the head buffer began (0: not begun) */
    uint64_t bytes_done;    /* output: bytes of finished buffers since open/reset */
} DEVICE;

static int64_t now_ns(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int64_t)ts.tv_sec * 1000000000LL + ts.tv_nsec;
}

/* bytes of the head buffer that have passed by now (0..length) */
static uint32_t head_progress(DEVICE *d)
{
    if (!d->head || d->cur_start_ns == 0)
        return 0;
    uint64_t bytes = (uint64_t)(now_ns() - d->cur_start_ns) * d->fmt.nAvgBytesPerSec / 1000000000ULL;
    bytes -= bytes % d->fmt.nBlockAlign;
    return bytes > d->head->dwBufferLength ? d->head->dwBufferLength : (uint32_t)bytes;
}

static unsigned char silence_byte(const WAVEFORMATEX *f)
{
    if (f->wFormatTag == WAVE_FORMAT_MULAW)
        return 0xFF;
    if (f->wFormatTag == WAVE_FORMAT_ALAW)
        return 0xD5;
    return f->wBitsPerSample == 8 ? 0x80 : 0x00;
}

/* take the head buffer off the queue and hand it back (mu held) */
static void finish_head(DEVICE *d, uint32_t bytes)
{
    WAVEHDR *h = d->head;
    if (d->input) {
        memset(h->lpData, silence_byte(&d->fmt), bytes);
        h->dwBytesRecorded = bytes;
    } else {
        d->bytes_done += bytes;
    }
    d->head = h->lpNext;
    if (!d->head)
        d->tail = NULL;
    h->lpNext = NULL;
    h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    d->cur_start_ns = 0;
}

static void *device_thread(void *arg)
{
    DEVICE *d = arg;
    pthread_mutex_lock(&d->mu);
    while (!d->quit) {
        int running = d->head && (!d->input || d->started);
        if (!running) {
            pthread_cond_wait(&d->cv, &d->mu);
            continue;
        }
        if (d->cur_start_ns == 0)
            d->cur_start_ns = now_ns();
        int64_t end = d->cur_start_ns
            + (int64_t)((uint64_t)d->head->dwBufferLength * 1000000000ULL / d->fmt.nAvgBytesPerSec);
        if (now_ns() >= end) {
            finish_head(d, d->head->dwBufferLength);
            continue;
        }
        struct timespec ts = { (time_t)(end / 1000000000LL), (long)(end % 1000000000LL) };
        pthread_cond_timedwait(&d->cv, &d->mu, &ts);
    }
    pthread_mutex_unlock(&d->mu);
    return NULL;
}

static DEVICE *get_device(void *h, int input)
{
    DEVICE *d = h;
    if (!d || d->magic != DEV_MAGIC || d->input != input)
        return NULL;
    return d;
}

static MMRESULT open_device(void **ph, uint32_t id, const WAVEFORMATEX *fmt, uint32_t flags, int input)
{
    if (!ph || !fmt)
        return MMSYSERR_INVALPARAM;
    if (id != WAVE_MAPPER && id != 0)
        return MMSYSERR_BADDEVICEID;
    if ((flags & CALLBACK_TYPEMASK) != CALLBACK_NULL)
        return MMSYSERR_INVALFLAG;
    if ((fmt->wFormatTag != WAVE_FORMAT_PCM && fmt->wFormatTag != WAVE_FORMAT_MULAW && fmt->wFormatTag != WAVE_FORMAT_ALAW)
        || fmt->nChannels == 0 || fmt->nSamplesPerSec == 0 || fmt->nBlockAlign == 0 || fmt->nAvgBytesPerSec == 0
        || (fmt->wBitsPerSample != 8 && fmt->wBitsPerSample != 16))
        return WAVERR_BADFORMAT;

    DEVICE *d = calloc(1, sizeof(DEVICE));
    if (!d)
        return MMSYSERR_NOMEM;
    d->magic = DEV_MAGIC;
    d->input = input;
    d->fmt = *fmt;
    pthread_mutex_init(&d->mu, NULL);
    pthread_condattr_t ca;
    pthread_condattr_init(&ca);
    pthread_condattr_setclock(&ca, CLOCK_MONOTONIC);
    pthread_cond_init(&d->cv, &ca);
    pthread_condattr_destroy(&ca);
    if (pthread_create(&d->thread, NULL, device_thread, d) != 0) {
        pthread_cond_destroy(&d->cv);
        pthread_mutex_destroy(&d->mu);
        free(d);
        return MMSYSERR_NOMEM;
    }
    *ph = d;
    return MMSYSERR_NOERROR;
}

static MMRESULT close_device(void *h, int input)
{
    DEVICE *d = get_device(h, input);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->mu);
    if (d->head) {
        pthread_mutex_unlock(&d->mu);
        return WAVERR_STILLPLAYING;
    }
    d->quit = 1;
    pthread_cond_broadcast(&d->cv);
    pthread_mutex_unlock(&d->mu);
    pthread_join(d->thread, NULL);
    pthread_cond_destroy(&d->cv);
    pthread_mutex_destroy(&d->mu);
    d->magic = 0;
    free(d);
    return MMSYSERR_NOERROR;
}

static MMRESULT prepare_header(void *h, WAVEHDR *wh, uint32_t cb, int input)
{
    if (!get_device(h, input))
        return MMSYSERR_INVALHANDLE;
    if (!wh || cb < sizeof(WAVEHDR) || !wh->lpData)
        return MMSYSERR_INVALPARAM;
    wh->dwFlags |= WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

static MMRESULT unprepare_header(void *h, WAVEHDR *wh, uint32_t cb, int input)
{
    DEVICE *d = get_device(h, input);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    if (!wh || cb < sizeof(WAVEHDR))
        return MMSYSERR_INVALPARAM;
    pthread_mutex_lock(&d->mu);
    uint32_t flags = wh->dwFlags;
    pthread_mutex_unlock(&d->mu);
    if (flags & WHDR_INQUEUE)
        return WAVERR_STILLPLAYING;
    wh->dwFlags &= ~WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

static MMRESULT queue_buffer(void *h, WAVEHDR *wh, uint32_t cb, int input)
{
    DEVICE *d = get_device(h, input);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    if (!wh || cb < sizeof(WAVEHDR))
        return MMSYSERR_INVALPARAM;
    pthread_mutex_lock(&d->mu);
    if (!(wh->dwFlags & WHDR_PREPARED)) {
        pthread_mutex_unlock(&d->mu);
        return WAVERR_UNPREPARED;
    }
    if (wh->dwFlags & WHDR_INQUEUE) {
        pthread_mutex_unlock(&d->mu);
        return WAVERR_STILLPLAYING;
    }
    wh->dwFlags = (wh->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    wh->dwBytesRecorded = 0;
    wh->lpNext = NULL;
    if (d->tail)
        d->tail->lpNext = wh;
    else
        d->head = wh;
    d->tail = wh;
    pthread_cond_broadcast(&d->cv);
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}

/* hand back every queued buffer: the head with what has passed, the rest empty */
static MMRESULT reset_device(void *h, int input)
{
    DEVICE *d = get_device(h, input);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->mu);
    if (d->head) {
        finish_head(d, head_progress(d));
        while (d->head)
            finish_head(d, 0);
    }
    d->started = 0;
    d->bytes_done = 0;
    pthread_cond_broadcast(&d->cv);
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}

/* ---- wave-out ---- */

MMRESULT waveOutOpen(void **phwo, uint32_t uDeviceID, const WAVEFORMATEX *pwfx,
                     uintptr_t dwCallback, uintptr_t dwInstance, uint32_t fdwOpen)
{
    (void)dwCallback;
    (void)dwInstance;
    return open_device(phwo, uDeviceID, pwfx, fdwOpen, 0);
}

MMRESULT waveOutPrepareHeader(void *hwo, WAVEHDR *pwh, uint32_t cbwh)
{
    return prepare_header(hwo, pwh, cbwh, 0);
}

MMRESULT waveOutWrite(void *hwo, WAVEHDR *pwh, uint32_t cbwh)
{
    return queue_buffer(hwo, pwh, cbwh, 0);
}

MMRESULT waveOutGetPosition(void *hwo, MMTIME *pmmt, uint32_t cbmmt)
{
    DEVICE *d = get_device(hwo, 0);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    if (!pmmt || cbmmt < sizeof(MMTIME))
        return MMSYSERR_INVALPARAM;
    pthread_mutex_lock(&d->mu);
    uint64_t bytes = d->bytes_done + head_progress(d);
    pthread_mutex_unlock(&d->mu);
    switch (pmmt->wType) {
    case TIME_MS:
        pmmt->u.ms = (uint32_t)(bytes * 1000 / d->fmt.nAvgBytesPerSec);
        break;
    case TIME_SAMPLES:
        pmmt->u.sample = (uint32_t)(bytes / d->fmt.nBlockAlign);
        break;
    default:
        /* any other type is answered in bytes, as winmm does for types a device lacks */
        pmmt->wType = TIME_BYTES;
        pmmt->u.cb = (uint32_t)bytes;
        break;
    }
    return MMSYSERR_NOERROR;
}

MMRESULT waveOutReset(void *hwo)
{
    return reset_device(hwo, 0);
}

MMRESULT waveOutUnprepareHeader(void *hwo, WAVEHDR *pwh, uint32_t cbwh)
{
    return unprepare_header(hwo, pwh, cbwh, 0);
}

MMRESULT waveOutClose(void *hwo)
{
    return close_device(hwo, 0);
}

/* ---- wave-in ---- */

MMRESULT waveInOpen(void **phwi, uint32_t uDeviceID, const WAVEFORMATEX *pwfx,
                    uintptr_t dwCallback, uintptr_t dwInstance, uint32_t fdwOpen)
{
    (void)dwCallback;
    (void)dwInstance;
    return open_device(phwi, uDeviceID, pwfx, fdwOpen, 1);
}

MMRESULT waveInPrepareHeader(void *hwi, WAVEHDR *pwh, uint32_t cbwh)
{
    return prepare_header(hwi, pwh, cbwh, 1);
}

MMRESULT waveInAddBuffer(void *hwi, WAVEHDR *pwh, uint32_t cbwh)
{
    return queue_buffer(hwi, pwh, cbwh, 1);
}

MMRESULT waveInStart(void *hwi)
{
    DEVICE *d = get_device(hwi, 1);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->mu);
    d->started = 1;
    pthread_cond_broadcast(&d->cv);
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}

/* stop input: the buffer being filled is handed back with what it holds, the rest stay queued */
MMRESULT waveInStop(void *hwi)
{
    DEVICE *d = get_device(hwi, 1);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->mu);
    if (d->started && d->head && d->cur_start_ns != 0)
        finish_head(d, head_progress(d));
    d->started = 0;
    pthread_cond_broadcast(&d->cv);
    pthread_mutex_unlock(&d->mu);
    return MMSYSERR_NOERROR;
}

MMRESULT waveInReset(void *hwi)
{
    return reset_device(hwi, 1);
}

MMRESULT waveInUnprepareHeader(void *hwi, WAVEHDR *pwh, uint32_t cbwh)
{
    return unprepare_header(hwi, pwh, cbwh, 1);
}

MMRESULT waveInClose(void *hwi)
{
    return close_device(hwi, 1);
}
