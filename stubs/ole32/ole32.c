/*
 * Stand-in for COM activation (ole32.dll), for machines that have no COM server of the sound
 * driver's control service. CoCreateInstance hands out a plain object: QueryInterface (for any
 * interface), AddRef and Release work, and every other vtable slot returns S_OK without doing
 * anything. It does no device work.
 */
#include <stdlib.h>

#define SLOTS 256

typedef struct Object
{
    void **vtable;
    long references;
} Object;

static void *vtable[SLOTS];

static long AddRef(Object *self)
{
    return __sync_add_and_fetch(&self->references, 1);
}

static long Release(Object *self)
{
    long left = __sync_sub_and_fetch(&self->references, 1);
    if (left == 0)
        free(self);
    return left;
}

static long QueryInterface(Object *self, const void *interfaceId, void **instance)
{
    (void)interfaceId;
    AddRef(self);
    *instance = self;
    return 0;
}

static long Succeed(void)
{
    return 0;
}

long CoCreateInstance(const void *classId, void *outer, unsigned context, const void *interfaceId, void **instance)
{
    (void)classId; (void)outer; (void)context; (void)interfaceId;
    if (vtable[0] == NULL)
    {
        for (int slot = 3; slot < SLOTS; slot++)
            vtable[slot] = (void *)Succeed;
        vtable[1] = (void *)AddRef;
        vtable[2] = (void *)Release;
        vtable[0] = (void *)QueryInterface;
    }
    Object *object = malloc(sizeof(Object));
    if (object == NULL)
        return 0x8007000EL; /* E_OUTOFMEMORY */
    object->vtable = vtable;
    object->references = 1;
    *instance = object;
    return 0;
}
