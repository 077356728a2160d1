/* Stand-in for the Windows shell32/user32 functions fenvavik.utils calls, for Mono on Linux: it answers "no icon". */
#include <stdint.h>
#include <string.h>

/* Clears the SHFILEINFO, so hIcon is 0, and reports failure. */
intptr_t SHGetFileInfo(const char *path, uint32_t attributes, void *info, uint32_t infoSize, uint32_t flags)
{
	memset(info, 0, infoSize);
	return 0;
}

int DestroyIcon(void *icon)
{
	return 1;
}
