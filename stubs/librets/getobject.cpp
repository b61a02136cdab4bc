// Stand-in for the native RETS client library (see librets_stub.h): GetObjectRequest, which
// keeps what a GetObject transaction asks for, and GetObjectResponse, which hands out the
// object descriptors it holds. Nothing here talks to a server.
#include "stub_util.h"

using stub::Dup;
using stub::IsNull;

namespace {

struct GetObjectRequest : stub::Object {
    std::string resource, type;
    bool location = false, ignoreMalformedHeaders = false;
    // The object ids asked for, by resource entity; "*" stands for all of its objects.
    std::map<std::string, std::vector<std::string>> objects;
};

struct ObjectDescriptor : stub::Object {
    std::string objectKey, contentType, description, location;
    int objectId = 0;
};

struct GetObjectResponse : stub::Object {
    std::vector<ObjectDescriptor *> descriptors;  // held references
    size_t next = 0;
    ~GetObjectResponse() {
        for (ObjectDescriptor *descriptor : descriptors) stub::Release(descriptor);
    }
};

}  // namespace

// The RETS object type names, for the request's type argument.
LIBRETS_API char *GetObjectRequest_PHOTO_TYPE_get() { return Dup("Photo"); }
LIBRETS_API char *GetObjectRequest_PLAT_TYPE_get() { return Dup("Plat"); }
LIBRETS_API char *GetObjectRequest_VIDEO_TYPE_get() { return Dup("Video"); }
LIBRETS_API char *GetObjectRequest_AUDIO_TYPE_get() { return Dup("Audio"); }
LIBRETS_API char *GetObjectRequest_THUMBNAIL_TYPE_get() { return Dup("Thumbnail"); }
LIBRETS_API char *GetObjectRequest_MAP_TYPE_get() { return Dup("Map"); }
LIBRETS_API char *GetObjectRequest_VRIMAGE_TYPE_get() { return Dup("VRImage"); }

LIBRETS_API GetObjectRequest *new_GetObjectRequest(const char *resource, const char *type) {
    if (IsNull(resource, "resource") || IsNull(type, "type")) return nullptr;
    GetObjectRequest *request = new GetObjectRequest();
    request->resource = resource;
    request->type = type;
    return request;
}
LIBRETS_API void delete_GetObjectRequest(GetObjectRequest *request) { stub::Release(request); }

LIBRETS_API unsigned int GetObjectRequest_GetLocation(GetObjectRequest *request) {
    return !IsNull(request, "GetObjectRequest") && request->location;
}
LIBRETS_API void GetObjectRequest_SetLocation(GetObjectRequest *request, unsigned int location) {
    if (!IsNull(request, "GetObjectRequest")) request->location = location;
}
LIBRETS_API void GetObjectRequest_AddObject(GetObjectRequest *request, const char *resourceEntity, int objectId) {
    if (!IsNull(request, "GetObjectRequest") && !IsNull(resourceEntity, "resourceEntity"))
        request->objects[resourceEntity].push_back(std::to_string(objectId));
}
LIBRETS_API void GetObjectRequest_AddAllObjects(GetObjectRequest *request, const char *resourceEntity) {
    if (!IsNull(request, "GetObjectRequest") && !IsNull(resourceEntity, "resourceEntity"))
        request->objects[resourceEntity] = {"*"};
}
LIBRETS_API void GetObjectRequest_SetIgnoreMalformedHeaders(GetObjectRequest *request, unsigned int ignore) {
    if (!IsNull(request, "GetObjectRequest")) request->ignoreMalformedHeaders = ignore;
}

LIBRETS_API GetObjectResponse *new_GetObjectResponse() { return new GetObjectResponse(); }
LIBRETS_API void delete_GetObjectResponse(GetObjectResponse *response) { stub::Release(response); }

// The next descriptor (borrowed: the response keeps it), or null after the last.
LIBRETS_API ObjectDescriptor *GetObjectResponse_NextObject(GetObjectResponse *response) {
    if (IsNull(response, "GetObjectResponse") || response->next >= response->descriptors.size()) return nullptr;
    return response->descriptors[response->next++];
}
LIBRETS_API void delete_ObjectDescriptor(ObjectDescriptor *descriptor) { stub::Release(descriptor); }
