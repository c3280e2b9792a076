/* Stand-in for KERNEL32.dll on Linux, built as libKERNEL32.dll.so: EncodePointer and DecodePointer.
   As Windows does, a pointer is mixed with a secret drawn once per process and rotated by its low
   six bits, so a pointer used without decoding points nowhere. */
#include <stdint.h>
#include <sys/random.h>

static uintptr_t secret;

__attribute__((constructor)) static void draw_secret(void)
{
	getrandom(&secret, sizeof secret, 0);
	secret |= 1;
}

static uintptr_t rotate_right(uintptr_t value, unsigned int count)
{
	return (value >> count) | (value << ((64 - count) & 63));
}

void *EncodePointer(void *pointer)
{
	return (void *)rotate_right((uintptr_t)pointer ^ secret, secret & 63);
}

void *DecodePointer(void *pointer)
{
	return (void *)(rotate_right((uintptr_t)pointer, (64 - (secret & 63)) & 63) ^ secret);
}
