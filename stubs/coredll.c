/* A stand-in for the PlaySound call of Windows CE's coredll, which Linux has not: it plays
   nothing, writes one line naming the sound that the program asked for, and reports success. */
#include <stdio.h>

int PlaySound(const char *sound, void *module, int flags)
{
    printf("PlaySound %s\n", sound);
    fflush(stdout);
    return 1;
}
