// Stand-in for the native RETS client library (see librets_stub.h): CapabilityUrls, which
// resolves each capability URL a server sends against the URL the session logged in at.
#include <cctype>

#include "stub_util.h"

using stub::Dup;
using stub::IsNull;

namespace {

struct CapabilityUrls : stub::Object {
    std::string base;
    std::map<std::string, std::string> urls;  // resolved, by capability name ("Search", ...)
};

// True when url starts with a scheme ("http:"): a letter, then letters, digits, '+', '-', '.'.
bool HasScheme(const std::string &url) {
    size_t colon = url.find(':');
    if (colon == std::string::npos || colon == 0 || !std::isalpha((unsigned char)url[0])) return false;
    for (size_t i = 1; i < colon; i++)
        if (!std::isalnum((unsigned char)url[i]) && !std::strchr("+-.", url[i])) return false;
    return true;
}

// Drops the "." and ".." segments of the path part of ref (before any '?' or '#').
std::string RemoveDotSegments(const std::string &ref) {
    size_t end = ref.find_first_of("?#");
    std::string path = ref.substr(0, end), rest = end == std::string::npos ? "" : ref.substr(end);
    std::vector<std::string> out;
    size_t start = 0;
    while (true) {
        size_t slash = path.find('/', start);
        std::string segment = path.substr(start, slash == std::string::npos ? std::string::npos : slash - start);
        bool last = slash == std::string::npos;
        if (segment == "..") {
            if (out.size() > 1) out.pop_back();
            if (last) out.push_back("");
        } else if (segment == ".") {
            if (last) out.push_back("");
        } else {
            out.push_back(segment);
        }
        if (last) break;
        start = slash + 1;
    }
    std::string joined;
    for (size_t i = 0; i < out.size(); i++) joined += (i ? "/" : "") + out[i];
    return joined + rest;
}

// url resolved against base: absolute stays; "//host/..." takes the base's scheme; "/path" the
// base's scheme and host; a bare path is relative to the base's directory. "" stays "".
std::string Resolve(const std::string &base, const std::string &url) {
    if (url.empty() || HasScheme(url)) return url;
    size_t schemeEnd = HasScheme(base) ? base.find(':') + 1 : 0;
    if (url.compare(0, 2, "//") == 0) return base.substr(0, schemeEnd) + url;
    size_t pathStart = schemeEnd;
    if (base.compare(schemeEnd, 2, "//") == 0) {
        pathStart = base.find_first_of("/?#", schemeEnd + 2);
        if (pathStart == std::string::npos) pathStart = base.size();
    }
    std::string path = url;
    if (url[0] != '/') {
        std::string basePath = base.substr(pathStart, base.find_first_of("?#", pathStart) - pathStart);
        size_t slash = basePath.rfind('/');
        path = (slash == std::string::npos ? std::string("/") : basePath.substr(0, slash + 1)) + url;
    }
    return base.substr(0, pathStart) + RemoveDotSegments(path);
}

}  // namespace

LIBRETS_API CapabilityUrls *new_CapabilityUrls(const char *baseUrl) {
    if (IsNull(baseUrl, "baseUrl")) return nullptr;
    CapabilityUrls *urls = new CapabilityUrls();
    urls->base = baseUrl;
    return urls;
}

LIBRETS_API void delete_CapabilityUrls(CapabilityUrls *urls) { stub::Release(urls); }

#define CAPABILITY_URL(Name)                                                               \
    LIBRETS_API void CapabilityUrls_Set##Name##Url(CapabilityUrls *urls, const char *url) { \
        if (!IsNull(urls, "CapabilityUrls") && !IsNull(url, #Name "Url"))                \
            urls->urls[#Name] = Resolve(urls->base, url);                                  \
    }                                                                                      \
    LIBRETS_API char *CapabilityUrls_Get##Name##Url(CapabilityUrls *urls) {              \
        if (IsNull(urls, "CapabilityUrls")) return nullptr;                               \
        auto found = urls->urls.find(#Name);                                               \
        return Dup(found == urls->urls.end() ? "" : found->second);                        \
    }

CAPABILITY_URL(Action)
CAPABILITY_URL(ChangePassword)
CAPABILITY_URL(GetObject)
CAPABILITY_URL(Login)
CAPABILITY_URL(LoginComplete)
CAPABILITY_URL(Logout)
CAPABILITY_URL(Search)
CAPABILITY_URL(GetMetadata)
CAPABILITY_URL(ServerInformation)
CAPABILITY_URL(Update)
