/*
 * Base wrapper for a native metadata record. It offers typed attribute lookups by name (string,
 * int, bool), each with an overload that also sends a fallback value, plus id, level, path and the
 * list of attribute names. Every method forwards the handle to libretsPINVOKE and throws any
 * pending native exception. GetMetadataType and GetId are virtual, so MetadataClass and
 * MetadataLookup route them to their own native entries.
 */
using System;
using System.Runtime.InteropServices;

namespace librets {
public partial class MetadataElement : IDisposable {
  /// <summary>
  /// Methods declared in this class read this field, not the handles that MetadataClass and
  /// MetadataLookup declare.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal static HandleRef getCPtr(MetadataElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MetadataElement() {
    Dispose();
  }

  /// <summary>
  /// Native integers are cast straight to this enum, so each member's value is its position from
  /// zero: SYSTEM is 0, CLASS 2, LOOKUP 9 and FOREIGN_KEY 17. Inserting or reordering members
  /// changes what every cast yields.
  /// </summary>
  public enum MetadataType {
    SYSTEM,
    RESOURCE,
    CLASS,
    TABLE,
    UPDATE,
    UPDATE_TYPE,
    OBJECT,
    SEARCH_HELP,
    EDIT_MASK,
    LOOKUP,
    LOOKUP_TYPE,
    UPDATE_HELP,
    VALIDATION_LOOKUP,
    VALIDATION_LOOKUP_TYPE,
    VALIDATION_EXTERNAL,
    VALIDATION_EXTERNAL_TYPE,
    VALIDATION_EXPRESSION,
    FOREIGN_KEY,
  }

  public virtual MetadataElement.MetadataType GetMetadataType() {
    // Virtual, so on a MetadataClass or MetadataLookup this base body is skipped and that type's
    // own native entry answers.
    MetadataElement.MetadataType ret = (MetadataElement.MetadataType)libretsPINVOKE.MetadataElement_GetMetadataType(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringVector GetAttributeNames() {
    // Each call builds a new StringVector wrapper, with true as its second argument, the same
    // value the public constructors pass.
    StringVector ret = new StringVector(libretsPINVOKE.MetadataElement_GetAttributeNames(swigCPtr), true);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetStringAttribute(string attributeName, string defaultValue) {
    // defaultValue travels with the name to native code. The one-argument overload sends no
    // fallback.
    string ret = libretsPINVOKE.MetadataElement_GetStringAttribute__SWIG_0(swigCPtr, attributeName, defaultValue);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetStringAttribute(string attributeName) {
    string ret = libretsPINVOKE.MetadataElement_GetStringAttribute__SWIG_1(swigCPtr, attributeName);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetIntAttribute(string attributeName, int defaultValue) {
    // Same pairing as the string lookups: the two-argument form also sends defaultValue, and the
    // int is converted on the native side.
    int ret = libretsPINVOKE.MetadataElement_GetIntAttribute__SWIG_0(swigCPtr, attributeName, defaultValue);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetIntAttribute(string attributeName) {
    int ret = libretsPINVOKE.MetadataElement_GetIntAttribute__SWIG_1(swigCPtr, attributeName);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetBoolAttribute(string attributeName, bool defaultValue) {
    bool ret = libretsPINVOKE.MetadataElement_GetBoolAttribute__SWIG_0(swigCPtr, attributeName, defaultValue);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetBoolAttribute(string attributeName) {
    bool ret = libretsPINVOKE.MetadataElement_GetBoolAttribute__SWIG_1(swigCPtr, attributeName);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetId() {
    // Virtual, so derived wrappers answer this call from their own native entries.
    string ret = libretsPINVOKE.MetadataElement_GetId(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetLevel() {
    string ret = libretsPINVOKE.MetadataElement_GetLevel(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetPath() {
    string ret = libretsPINVOKE.MetadataElement_GetPath(swigCPtr);
    if (libretsPINVOKE.SWIGPendingException.Pending) throw libretsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
