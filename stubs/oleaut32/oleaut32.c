/* Stand-in for oleaut32's LoadRegTypeLib (Windows only), written from its caller
 * VSTAHookup.CreateTypeInfrastructureManager in 007_SolidWorks. Mono finds this library as
 * liboleaut32.so beside the assemblies. LoadRegTypeLib gives a minimal COM type library that
 * keeps the library's GUID, version and locale; its GetTypeInfoOfGuid gives a type info that
 * keeps the type's GUID and its library. Only the called vtable slots have bodies; the others
 * answer E_NOTIMPL. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK          ((HRESULT)0)
#define E_NOTIMPL     ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_POINTER     ((HRESULT)0x80004003)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)

static const GUID IID_IUnknown  = { 0x00000000, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_ITypeInfo = { 0x00020401, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_ITypeLib  = { 0x00020402, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };

#define TYPELIB_SLOTS  13 /* IUnknown (3) + ITypeLib (10) */
#define TYPEINFO_SLOTS 22 /* IUnknown (3) + ITypeInfo (19) */

typedef struct Object {
    void **vtbl;
    uint32_t refs;
    const GUID *iid;          /* the interface this object implements */
    GUID guid;                /* the library's or the type's GUID */
    uint16_t major, minor;    /* library version */
    uint32_t lcid;            /* library locale */
    struct Object *lib;       /* a type info's library (held) */
} Object;

static void *typelib_vtbl[TYPELIB_SLOTS];
static void *typeinfo_vtbl[TYPEINFO_SLOTS];

static HRESULT not_implemented(void) { return E_NOTIMPL; }

static uint32_t AddRef(Object *self) { return __atomic_add_fetch(&self->refs, 1, __ATOMIC_SEQ_CST); }

static uint32_t Release(Object *self)
{
    uint32_t refs = __atomic_sub_fetch(&self->refs, 1, __ATOMIC_SEQ_CST);
    if (refs == 0) {
        if (self->lib) Release(self->lib);
        free(self);
    }
    return refs;
}

static HRESULT QueryInterface(Object *self, const GUID *iid, void **out)
{
    if (!out) return E_POINTER;
    if (!memcmp(iid, &IID_IUnknown, sizeof(GUID)) || !memcmp(iid, self->iid, sizeof(GUID))) {
        AddRef(self);
        *out = self;
        return S_OK;
    }
    *out = NULL;
    return E_NOINTERFACE;
}

static void fill_vtbl(void **vtbl, int slots)
{
    for (int i = 3; i < slots; i++) vtbl[i] = (void *)not_implemented;
    vtbl[0] = (void *)QueryInterface;
    vtbl[1] = (void *)AddRef;
    vtbl[2] = (void *)Release;
}

static Object *new_object(void **vtbl, const GUID *iid, const GUID *guid)
{
    Object *o = calloc(1, sizeof(Object));
    if (!o) return NULL;
    o->vtbl = vtbl;
    o->refs = 1;
    o->iid = iid;
    o->guid = *guid;
    return o;
}

/* ITypeLib::GetTypeInfoOfGuid (slot 6) */
static HRESULT TypeLib_GetTypeInfoOfGuid(Object *self, const GUID *guid, Object **out)
{
    if (!guid || !out) return E_POINTER;
    Object *info = new_object(typeinfo_vtbl, &IID_ITypeInfo, guid);
    if (!info) return E_OUTOFMEMORY;
    AddRef(self);
    info->lib = self;
    *out = info;
    return S_OK;
}

HRESULT LoadRegTypeLib(const GUID *guid, uint16_t major, uint16_t minor, uint32_t lcid, Object **out)
{
    if (!guid || !out) return E_POINTER;
    if (!typelib_vtbl[0]) {
        fill_vtbl(typeinfo_vtbl, TYPEINFO_SLOTS);
        fill_vtbl(typelib_vtbl, TYPELIB_SLOTS);
        typelib_vtbl[6] = (void *)TypeLib_GetTypeInfoOfGuid;
    }
    Object *lib = new_object(typelib_vtbl, &IID_ITypeLib, guid);
    if (!lib) return E_OUTOFMEMORY;
    lib->major = major;
    lib->minor = minor;
    lib->lcid = lcid;
    *out = lib;
    return S_OK;
}
