/*
 * Stand-in for the three kernel32.dll calls that Gardenor's UnmanagedDllLoader makes on Windows:
 * LoadLibrary, GetProcAddress and FreeLibrary, over dlopen, dlsym and dlclose. Gardenor.dll.config
 * maps kernel32.dll to this library for Mono.
 */
#include <dlfcn.h>
#include <stddef.h>

void *LoadLibrary(const char *path)
{
    return dlopen(path, RTLD_NOW | RTLD_LOCAL);
}

void *GetProcAddress(void *library, const char *name)
{
    return library == NULL ? NULL : dlsym(library, name);
}

/* Like Windows, nonzero on success. */
void *FreeLibrary(void *library)
{
    return (void *)(size_t)(library != NULL && dlclose(library) == 0);
}
