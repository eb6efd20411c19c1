/* Stand-in for the few user32 and shell32 calls that the program makes (built by gcc and
 * mapped by Mono's dllmap in App.config): there is no taskbar, so FindWindow finds no
 * window; the last input is the time this library was loaded, on the clock of
 * Environment.TickCount; hotkeys register; shell notifications go nowhere. */
#include <stdint.h>
#include <time.h>

static uint32_t load_ms;

static uint32_t tick_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)(ts.tv_sec * 1000u + ts.tv_nsec / 1000000);
}

__attribute__((constructor)) static void on_load(void) { load_ms = tick_ms(); }

typedef struct { uint32_t cbSize; uint32_t dwTime; } LASTINPUTINFO;

int GetLastInputInfo(LASTINPUTINFO *plii)
{
    if (plii->cbSize != sizeof(LASTINPUTINFO)) return 0;
    plii->dwTime = load_ms;
    return 1;
}

void *FindWindow(const char *cls, const char *name) { return 0; }

void *FindWindowEx(void *parent, void *after, const char *cls, const char *name) { return 0; }

int RegisterHotKey(void *hwnd, int id, unsigned mods, unsigned vk) { return 1; }

void SHChangeNotify(int eventId, unsigned flags, void *item1, void *item2) { }
