/*
 * Builds a native request for objects of one resource and type. Callers add objects by entity and
 * id, or all objects of an entity, and set location and header-tolerance flags. The static type
 * names are read from native globals on each access. Every native call is followed by a
 * pending-exception check, so native errors surface as managed exceptions at the point of the
 * call.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

public partial class GetObjectRequest : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(GetObjectRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GetObjectRequest() {
    Dispose();
  }
  /// <summary>
  /// Nothing is cached, so each read crosses into native code and returns a new managed string.
  /// </summary>
  public static string PHOTO_TYPE {
    get {
      string ret = libretsPINVOKE.GetObjectRequest_PHOTO_TYPE_get();
      if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public static string PLAT_TYPE {
    get {
      string ret = libretsPINVOKE.GetObjectRequest_PLAT_TYPE_get();
      if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public static string VIDEO_TYPE {
    get {
      string ret = libretsPINVOKE.GetObjectRequest_VIDEO_TYPE_get();
      if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public static string AUDIO_TYPE {
    get {
      string ret = libretsPINVOKE.GetObjectRequest_AUDIO_TYPE_get();
      if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public static string THUMBNAIL_TYPE {
    get {
      string ret = libretsPINVOKE.GetObjectRequest_THUMBNAIL_TYPE_get();
      if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public static string MAP_TYPE {
    get {
      string ret = libretsPINVOKE.GetObjectRequest_MAP_TYPE_get();
      if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Read on each access like the other type-name properties above.
  /// </summary>
  public static string VRIMAGE_TYPE {
    get {
      string ret = libretsPINVOKE.GetObjectRequest_VRIMAGE_TYPE_get();
      if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Creates the native request from both strings and chains with true; the type can be one of the
  /// static names above.
  /// </summary>
  public GetObjectRequest(string resource, string type) : this(libretsPINVOKE.new_GetObjectRequest(resource, type), true) {
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the native flag back as a bool.
  /// </summary>
  public bool GetLocation() {
    bool ret = libretsPINVOKE.GetObjectRequest_GetLocation(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLocation(bool location) {
    libretsPINVOKE.GetObjectRequest_SetLocation(swigCPtr, location);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call passes one entity and one numeric id to the native request.
  /// </summary>
  public void AddObject(string resourceEntity, int objectId) {
    libretsPINVOKE.GetObjectRequest_AddObject(swigCPtr, resourceEntity, objectId);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Names only the entity, with no id.
  /// </summary>
  public void AddAllObjects(string resourceEntity) {
    libretsPINVOKE.GetObjectRequest_AddAllObjects(swigCPtr, resourceEntity);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Forwards the flag only; what it changes about header parsing is decided on the native side.
  /// </summary>
  public void SetIgnoreMalformedHeaders(bool ignore) {
    libretsPINVOKE.GetObjectRequest_SetIgnoreMalformedHeaders(swigCPtr, ignore);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
