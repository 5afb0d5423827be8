/*
 * Stand-in for the system's audio endpoint service (Core Audio), as CoreAudLib reaches it through
 * ole32.dll: CoCreateInstance serves the device enumerator, and CoTaskMemFree and
 * PropVariantClear free what it hands out. It holds the endpoints that a caller adds with
 * AddEndpoint (none are preloaded), with their names, description, state, format, volume and
 * mute. No sound is played or recorded. CoreAudLib.dll.config maps CoreAudLib's ole32.dll here.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_INVALIDARG ((HRESULT)0x80070057)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define VT_EMPTY 0
#define VT_LPWSTR 31
#define VT_BLOB 65
#define MAX_ENDPOINTS 64
#define MAX_FORMAT 64
#define ALL_FLOWS 2

typedef struct { uint32_t a; uint16_t b, c; uint8_t d[8]; } GUID;
typedef struct { GUID fmtid; uint32_t pid; } PROPERTYKEY;
typedef struct
{
    uint16_t vt, reserved1, reserved2, reserved3;
    union { WCHAR *text; struct { uint32_t size; uint8_t *data; } blob; } value;
} PROPVARIANT;

typedef struct { void **vtable; struct Endpoint *endpoint; } Face;

typedef struct Endpoint
{
    Face device, properties, volume;
    int flow;
    uint32_t state;
    WCHAR *id, *name, *description;
    uint8_t format[MAX_FORMAT];
    uint32_t formatSize;
    float level;
    int mute;
} Endpoint;

typedef struct { void **vtable; long references; unsigned count; Endpoint *items[MAX_ENDPOINTS]; } Collection;

static Endpoint endpoints[MAX_ENDPOINTS];
static unsigned endpointCount;

/* Registered IMMNotificationClient objects; slot 4 of their vtable is OnDeviceAdded, slot 5
 * OnDeviceRemoved. */
#define MAX_CLIENTS 8
typedef HRESULT (*DeviceNotification)(void *client, const WCHAR *id);
typedef struct { void **vtable; } Unknown;
static Unknown *clients[MAX_CLIENTS];
static unsigned clientCount;

static void Notify(int slot, const WCHAR *id)
{
    for (unsigned i = 0; i < clientCount; i++)
        ((DeviceNotification)clients[i]->vtable[slot])(clients[i], id);
}

static const GUID CLSID_MMDeviceEnumerator = {0xBCDE0395, 0xE52F, 0x467C, {0x8E, 0x3D, 0xC4, 0x57, 0x92, 0x91, 0x69, 0x2E}};
static const GUID IID_IAudioEndpointVolume = {0x5CDF2C82, 0x841E, 0x4546, {0x97, 0x22, 0x0C, 0xF7, 0x40, 0x78, 0x22, 0x9A}};
static const GUID PKEY_Device = {0xA45C254E, 0xDF1C, 0x4EFD, {0x80, 0x20, 0x67, 0xD1, 0x46, 0xA8, 0x50, 0xE0}};
static const GUID PKEY_AudioEngine_DeviceFormat = {0xF19F064D, 0x082C, 0x4E27, {0xBC, 0x73, 0x68, 0x82, 0xA1, 0xBB, 0x8E, 0x4C}};
#define PID_DEVICE_DESCRIPTION 2
#define PID_FRIENDLY_NAME 14

static WCHAR *Copy(const WCHAR *text)
{
    size_t length = 0;
    while (text[length] != 0)
        length++;
    WCHAR *copy = malloc((length + 1) * sizeof(WCHAR));
    memcpy(copy, text, (length + 1) * sizeof(WCHAR));
    return copy;
}

/* Objects that live as long as their endpoint, or for good, count no references. */
static HRESULT QueryInterface(void *self, const GUID *interfaceId, void **instance)
{
    (void)interfaceId;
    *instance = self;
    return S_OK;
}

static unsigned long Fixed(void *self)
{
    (void)self;
    return 1;
}

static HRESULT NotImplemented(void)
{
    return E_NOTIMPL;
}

/* IAudioEndpointVolume */
static HRESULT SetMasterVolumeLevelScalar(Face *self, float level, const GUID *context)
{
    (void)context;
    if (level < 0 || level > 1)
        return E_INVALIDARG;
    self->endpoint->level = level;
    return S_OK;
}

static HRESULT GetMasterVolumeLevelScalar(Face *self, float *level)
{
    *level = self->endpoint->level;
    return S_OK;
}

static HRESULT SetMute(Face *self, int mute, const GUID *context)
{
    (void)context;
    self->endpoint->mute = mute != 0;
    return S_OK;
}

static HRESULT GetMute(Face *self, int *mute)
{
    *mute = self->endpoint->mute;
    return S_OK;
}

static void *volumeTable[] = {
    QueryInterface, Fixed, Fixed, NotImplemented, NotImplemented, NotImplemented, NotImplemented,
    SetMasterVolumeLevelScalar, NotImplemented, GetMasterVolumeLevelScalar, NotImplemented,
    NotImplemented, NotImplemented, NotImplemented, SetMute, GetMute};

/* IPropertyStore */
static HRESULT GetValue(Face *self, const PROPERTYKEY *key, PROPVARIANT *value)
{
    Endpoint *endpoint = self->endpoint;
    memset(value, 0, sizeof(PROPVARIANT));
    if (memcmp(&key->fmtid, &PKEY_Device, sizeof(GUID)) == 0 && key->pid == PID_FRIENDLY_NAME)
    {
        value->vt = VT_LPWSTR;
        value->value.text = Copy(endpoint->name);
    }
    else if (memcmp(&key->fmtid, &PKEY_Device, sizeof(GUID)) == 0 && key->pid == PID_DEVICE_DESCRIPTION)
    {
        value->vt = VT_LPWSTR;
        value->value.text = Copy(endpoint->description);
    }
    else if (memcmp(&key->fmtid, &PKEY_AudioEngine_DeviceFormat, sizeof(GUID)) == 0 && key->pid == 0 && endpoint->formatSize > 0)
    {
        value->vt = VT_BLOB;
        value->value.blob.size = endpoint->formatSize;
        value->value.blob.data = malloc(endpoint->formatSize);
        memcpy(value->value.blob.data, endpoint->format, endpoint->formatSize);
    }
    return S_OK;
}

static void *propertyTable[] = {QueryInterface, Fixed, Fixed, NotImplemented, NotImplemented, GetValue, NotImplemented, NotImplemented};

/* IMMDevice */
static HRESULT Activate(Face *self, const GUID *interfaceId, uint32_t context, void *parameters, void **instance)
{
    (void)context; (void)parameters;
    if (memcmp(interfaceId, &IID_IAudioEndpointVolume, sizeof(GUID)) != 0)
        return E_NOINTERFACE;
    *instance = &self->endpoint->volume;
    return S_OK;
}

static HRESULT OpenPropertyStore(Face *self, uint32_t access, void **store)
{
    (void)access;
    *store = &self->endpoint->properties;
    return S_OK;
}

static HRESULT GetId(Face *self, WCHAR **id)
{
    *id = Copy(self->endpoint->id);
    return S_OK;
}

static HRESULT GetState(Face *self, uint32_t *state)
{
    *state = self->endpoint->state;
    return S_OK;
}

static void *deviceTable[] = {QueryInterface, Fixed, Fixed, Activate, OpenPropertyStore, GetId, GetState};

/* IMMDeviceCollection: a snapshot of the endpoints that matched, freed on its last Release. */
static unsigned long AddRefCollection(Collection *self)
{
    return ++self->references;
}

static unsigned long ReleaseCollection(Collection *self)
{
    unsigned long left = --self->references;
    if (left == 0)
        free(self);
    return left;
}

static HRESULT QueryCollection(Collection *self, const GUID *interfaceId, void **instance)
{
    (void)interfaceId;
    AddRefCollection(self);
    *instance = self;
    return S_OK;
}

static HRESULT GetCount(Collection *self, unsigned *count)
{
    *count = self->count;
    return S_OK;
}

static HRESULT Item(Collection *self, unsigned index, void **device)
{
    *device = NULL;
    if (index >= self->count)
        return E_INVALIDARG;
    *device = &self->items[index]->device;
    return S_OK;
}

static void *collectionTable[] = {QueryCollection, AddRefCollection, ReleaseCollection, GetCount, Item};

/* IMMDeviceEnumerator */
static HRESULT EnumAudioEndpoints(void *self, int flow, uint32_t stateMask, Collection **devices)
{
    (void)self;
    Collection *collection = calloc(1, sizeof(Collection));
    collection->vtable = collectionTable;
    collection->references = 1;
    for (unsigned i = 0; i < endpointCount; i++)
        if ((flow == ALL_FLOWS || endpoints[i].flow == flow) && (endpoints[i].state & stateMask) != 0)
            collection->items[collection->count++] = &endpoints[i];
    *devices = collection;
    return S_OK;
}

static HRESULT RegisterEndpointNotificationCallback(void *self, Unknown *client)
{
    (void)self;
    if (clientCount == MAX_CLIENTS)
        return E_INVALIDARG;
    clients[clientCount++] = client;
    return S_OK;
}

static HRESULT UnregisterEndpointNotificationCallback(void *self, Unknown *client)
{
    (void)self;
    for (unsigned i = 0; i < clientCount; i++)
        if (clients[i] == client)
        {
            clients[i] = clients[--clientCount];
            return S_OK;
        }
    return E_INVALIDARG;
}

static void *enumeratorTable[] = {QueryInterface, Fixed, Fixed, EnumAudioEndpoints, NotImplemented, NotImplemented,
                                  RegisterEndpointNotificationCallback, UnregisterEndpointNotificationCallback};
static void *enumerator = enumeratorTable;

long CoCreateInstance(const GUID *classId, void *outer, uint32_t context, const GUID *interfaceId, void **instance)
{
    (void)outer; (void)context; (void)interfaceId;
    *instance = NULL;
    if (memcmp(classId, &CLSID_MMDeviceEnumerator, sizeof(GUID)) != 0)
        return REGDB_E_CLASSNOTREG;
    *instance = &enumerator;
    return S_OK;
}

void CoTaskMemFree(void *memory)
{
    free(memory);
}

HRESULT PropVariantClear(PROPVARIANT *value)
{
    if (value->vt == VT_LPWSTR)
        free(value->value.text);
    else if (value->vt == VT_BLOB)
        free(value->value.blob.data);
    memset(value, 0, sizeof(PROPVARIANT));
    return S_OK;
}

/* The caller's side: an endpoint of flow 0 (playback) or 1 (recording), with its id, name,
 * description, state (1 active) and format (a WAVEFORMATEX or WAVEFORMATEXTENSIBLE of
 * formatSize bytes). Its volume starts at full and unmuted, and the registered clients are told
 * that it was added. Returns 0, or -1 when full. */
int AddEndpoint(int flow, const WCHAR *id, const WCHAR *name, const WCHAR *description, uint32_t state, const void *format, uint32_t formatSize)
{
    if (endpointCount == MAX_ENDPOINTS || formatSize > MAX_FORMAT)
        return -1;
    Endpoint *endpoint = &endpoints[endpointCount++];
    endpoint->device = (Face){deviceTable, endpoint};
    endpoint->properties = (Face){propertyTable, endpoint};
    endpoint->volume = (Face){volumeTable, endpoint};
    endpoint->flow = flow;
    endpoint->state = state;
    endpoint->id = Copy(id);
    endpoint->name = Copy(name);
    endpoint->description = Copy(description);
    memcpy(endpoint->format, format, formatSize);
    endpoint->formatSize = formatSize;
    endpoint->level = 1;
    endpoint->mute = 0;
    Notify(4, endpoint->id);
    return 0;
}

/* Removes every endpoint, telling the registered clients, so that a caller starts from an empty
 * service. */
void RemoveEndpoints(void)
{
    for (unsigned i = 0; i < endpointCount; i++)
    {
        Notify(5, endpoints[i].id);
        free(endpoints[i].id);
        free(endpoints[i].name);
        free(endpoints[i].description);
    }
    endpointCount = 0;
}
