/*
 * Stand-in for Windows' shell32, which this host lacks. Mono's DllImport of "shell32.dll" finds it
 * as libshell32.so: stubs/with-shim.sh builds it and puts its folder on LD_LIBRARY_PATH. It holds
 * only SHGetFileInfo, which Velrimex.VersionForm asks for the program's icon: here there is no shell
 * to find one, so it leaves the file information as it is and returns zero, and the caller shows the
 * stock application icon.
 */
#include <stdint.h>

uintptr_t SHGetFileInfo(const char *path, uint32_t attributes, void *info, uint32_t info_size, uint32_t flags)
{
    (void)path;
    (void)attributes;
    (void)info;
    (void)info_size;
    (void)flags;
    return 0;
}
