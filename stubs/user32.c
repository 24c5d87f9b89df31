/*
 * Stand-in for the two Windows user32 calls that OneAppInstance makes, built as
 * libUSER32.DLL.so (the name under which Mono looks up "USER32.DLL"). No other program's
 * windows can be reached here.
 */
#include <stdlib.h>
#include <string.h>

static char *names[256];
static unsigned int count;

/* The same id, 0xC000 or above, for the same name within a run. */
unsigned int RegisterWindowMessage(const char *name)
{
    for (unsigned int i = 0; i < count; i++)
        if (strcmp(names[i], name) == 0) return 0xC000 + i;
    if (count == 256) return 0;
    names[count] = strdup(name);
    return 0xC000 + count++;
}

/* Reaches no window: -1, the answer for a broadcast that could not be made. */
int BroadcastSystemMessageA(int flags, int *recipients, unsigned int message, int wparam, int lparam)
{
    return -1;
}
