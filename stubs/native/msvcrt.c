/* Stand-in for the MSVC C and C++ runtime on Linux, built as libmsvcrt.so: operators new and delete
   and their array forms on malloc and free, and _cexit, which flushes the C streams. */
#include <stdio.h>
#include <stdlib.h>

void *new(size_t size)
{
	return malloc(size);
}

void delete(void *pointer, size_t size)
{
	free(pointer);
}

void *NewArray(size_t size)
{
	return malloc(size);
}

void DeleteArray(void *pointer)
{
	free(pointer);
}

void _cexit(void)
{
	fflush(NULL);
}
