/*
 * Stand-in for the C runtime entries of msvcrt.dll that CoreAudLib calls and that glibc lacks:
 * the pointer encoding of the exit tables, and the wide-string functions on 16-bit (UTF-16)
 * characters, where glibc's wchar_t is 32 bits wide. CoreAudLib.dll.config maps these entries
 * here; every other msvcrt.dll entry goes to glibc.
 */
#include <stddef.h>
#include <stdint.h>
#include <unistd.h>

#define EINVAL 22
#define ERANGE 34
#define STRUNCATE 80
#define TRUNCATE ((size_t)-1)

static uintptr_t cookie;

static uintptr_t Cookie(void)
{
    if (cookie == 0)
        cookie = ((uintptr_t)getpid() * 2654435761u) | 1;
    return cookie;
}

void *_encode_pointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ Cookie());
}

void *_decode_pointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ Cookie());
}

size_t wcslen(const uint16_t *text)
{
    size_t length = 0;
    while (text[length] != 0)
        length++;
    return length;
}

int wcsncmp(const uint16_t *first, const uint16_t *second, size_t count)
{
    for (size_t i = 0; i < count; i++)
    {
        if (first[i] != second[i])
            return first[i] < second[i] ? -1 : 1;
        if (first[i] == 0)
            break;
    }
    return 0;
}

/* Copies at most count characters of source and always ends destination with 0. With count
 * _TRUNCATE, what does not fit in destinationSize is cut off and STRUNCATE returned; otherwise a
 * copy that does not fit leaves an empty string and returns ERANGE. */
int wcsncpy_s(uint16_t *destination, size_t destinationSize, const uint16_t *source, size_t count)
{
    if (destination == NULL || destinationSize == 0)
        return EINVAL;
    destination[0] = 0;
    if (source == NULL)
        return EINVAL;
    size_t length = 0;
    while (length < count && source[length] != 0)
        length++;
    int result = 0;
    if (length >= destinationSize)
    {
        if (count != TRUNCATE)
            return ERANGE;
        length = destinationSize - 1;
        result = STRUNCATE;
    }
    for (size_t i = 0; i < length; i++)
        destination[i] = source[i];
    destination[length] = 0;
    return result;
}
