/*
 * Declares the native entry points behind five growable lists of metadata elements: tables,
 * resources, objects, lookups and lookup types. Each list gets the same twenty-one calls in the
 * same order: two constructors, a delete, then the size, element, range, insert, remove, repeat,
 * reverse and set operations, all taking the list handle first except Repeat. A wrapper creates a
 * list through a new_ call, passes its handle to the others and ends with the matching delete_.
 * Any of these calls may leave an exception pending through the callback libretsPINVOKE registers,
 * so the wrapper checks SWIGPendingException right after the call, on the same thread.
 */
namespace librets {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The entry points of the five Metadata*List classes (stubs/librets/lists.cpp). Element and list
/// arguments are native pointers; sizes come back unsigned. Each entry point has its method's name.
/// </summary>
internal partial class libretsPINVOKE {

  /// <summary>
  /// Constructor without arguments; the address it returns serves as self for the other
  /// MetadataTableList_ calls until delete_MetadataTableList receives it.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr new_MetadataTableList__SWIG_0();

  /// <summary>
  /// Capacity crosses here as a signed int, while capacity below returns uint and reserve takes
  /// uint, so a managed caller meets both integer kinds in this one group.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr new_MetadataTableList__SWIG_1(int capacity);

  /// <summary>
  /// Once this returns, the address is freed, so no other entry point here may receive the same
  /// handle.
  /// </summary>
  [DllImport(DllName)]
  public static extern void delete_MetadataTableList(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataTableList_Clear(HandleRef self);

  /// <summary>
  /// x is an element handle; the list receives the native pointer behind it, and the HandleRef
  /// keeps the managed wrapper of x reachable only for the length of this call.
  /// </summary>
  [DllImport(DllName)]
  public static extern void MetadataTableList_Add(HandleRef self, HandleRef x);

  /// <summary>
  /// Unsigned result; a wrapper exposing an int count has to cast it, as StringVector.Count does
  /// with its own size.
  /// </summary>
  [DllImport(DllName)]
  public static extern uint MetadataTableList_size(HandleRef self);

  [DllImport(DllName)]
  public static extern uint MetadataTableList_capacity(HandleRef self);

  /// <summary>
  /// n is unsigned, so a managed int argument needs a cast before the call.
  /// </summary>
  [DllImport(DllName)]
  public static extern void MetadataTableList_reserve(HandleRef self, uint n);

  /// <summary>
  /// Both item getters take a signed index and return a bare address rather than a managed object,
  /// so the caller has to wrap the result itself.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr MetadataTableList_getitemcopy(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern IntPtr MetadataTableList_getitem(HandleRef self, int index);

  /// <summary>
  /// setitem takes the index first and the element handle val second, the reverse of how Add takes
  /// only the element.
  /// </summary>
  [DllImport(DllName)]
  public static extern void MetadataTableList_setitem(HandleRef self, int index, HandleRef val);

  /// <summary>
  /// Range calls take another list as values, passed as a handle in the same way as self.
  /// </summary>
  [DllImport(DllName)]
  public static extern void MetadataTableList_AddRange(HandleRef self, HandleRef values);

  /// <summary>
  /// Range position and length cross as two signed ints, index then count, and the result is a bare
  /// list address.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr MetadataTableList_GetRange(HandleRef self, int index, int count);

  /// <summary>
  /// Insert and InsertRange put the index before the element or list handle, unlike Add and
  /// AddRange, which take no index.
  /// </summary>
  [DllImport(DllName)]
  public static extern void MetadataTableList_Insert(HandleRef self, int index, HandleRef x);

  [DllImport(DllName)]
  public static extern void MetadataTableList_InsertRange(HandleRef self, int index, HandleRef values);

  /// <summary>
  /// RemoveAt takes one index; RemoveRange below takes the same index followed by a count.
  /// </summary>
  [DllImport(DllName)]
  public static extern void MetadataTableList_RemoveAt(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern void MetadataTableList_RemoveRange(HandleRef self, int index, int count);

  /// <summary>
  /// The one call in the group with no self argument: it takes an element handle and a count and
  /// returns a list address, so it can run before any list exists.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr MetadataTableList_Repeat(HandleRef value, int count);

  /// <summary>
  /// The two Reverse overloads differ by suffix alone: __SWIG_0 takes the list only, __SWIG_1 adds
  /// index and count.
  /// </summary>
  [DllImport(DllName)]
  public static extern void MetadataTableList_Reverse__SWIG_0(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataTableList_Reverse__SWIG_1(HandleRef self, int index, int count);

  /// <summary>
  /// SetRange closes the table group with the list handle, a start index and the handle of a list
  /// of values.
  /// </summary>
  [DllImport(DllName)]
  public static extern void MetadataTableList_SetRange(HandleRef self, int index, HandleRef values);

  /// <summary>
  /// Resources get the same twenty-one calls as tables, in the same order and with the same
  /// parameter types; only the prefix and the element type behind x, val and value change.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr new_MetadataResourceList__SWIG_0();

  [DllImport(DllName)]
  public static extern IntPtr new_MetadataResourceList__SWIG_1(int capacity);

  /// <summary>
  /// Takes a resource list handle; a table list handle passed here would give native code a pointer
  /// to a different list type.
  /// </summary>
  [DllImport(DllName)]
  public static extern void delete_MetadataResourceList(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_Clear(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_Add(HandleRef self, HandleRef x);

  /// <summary>
  /// Unsigned size again, the same as for the table list.
  /// </summary>
  [DllImport(DllName)]
  public static extern uint MetadataResourceList_size(HandleRef self);

  [DllImport(DllName)]
  public static extern uint MetadataResourceList_capacity(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_reserve(HandleRef self, uint n);

  [DllImport(DllName)]
  public static extern IntPtr MetadataResourceList_getitemcopy(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern IntPtr MetadataResourceList_getitem(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_setitem(HandleRef self, int index, HandleRef val);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_AddRange(HandleRef self, HandleRef values);

  [DllImport(DllName)]
  public static extern IntPtr MetadataResourceList_GetRange(HandleRef self, int index, int count);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_Insert(HandleRef self, int index, HandleRef x);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_InsertRange(HandleRef self, int index, HandleRef values);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_RemoveAt(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_RemoveRange(HandleRef self, int index, int count);

  /// <summary>
  /// Repeat for resources also has no self and returns the address of a resource list.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr MetadataResourceList_Repeat(HandleRef value, int count);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_Reverse__SWIG_0(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_Reverse__SWIG_1(HandleRef self, int index, int count);

  [DllImport(DllName)]
  public static extern void MetadataResourceList_SetRange(HandleRef self, int index, HandleRef values);

  /// <summary>
  /// Objects: the third copy of the layout, under the MetadataObjectList_ prefix.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr new_MetadataObjectList__SWIG_0();

  [DllImport(DllName)]
  public static extern IntPtr new_MetadataObjectList__SWIG_1(int capacity);

  /// <summary>
  /// Frees an object list made by one of the two constructors just above.
  /// </summary>
  [DllImport(DllName)]
  public static extern void delete_MetadataObjectList(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_Clear(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_Add(HandleRef self, HandleRef x);

  /// <summary>
  /// Unsigned size, cast by any wrapper that reports an int count.
  /// </summary>
  [DllImport(DllName)]
  public static extern uint MetadataObjectList_size(HandleRef self);

  [DllImport(DllName)]
  public static extern uint MetadataObjectList_capacity(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_reserve(HandleRef self, uint n);

  [DllImport(DllName)]
  public static extern IntPtr MetadataObjectList_getitemcopy(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern IntPtr MetadataObjectList_getitem(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_setitem(HandleRef self, int index, HandleRef val);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_AddRange(HandleRef self, HandleRef values);

  [DllImport(DllName)]
  public static extern IntPtr MetadataObjectList_GetRange(HandleRef self, int index, int count);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_Insert(HandleRef self, int index, HandleRef x);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_InsertRange(HandleRef self, int index, HandleRef values);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_RemoveAt(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_RemoveRange(HandleRef self, int index, int count);

  /// <summary>
  /// Element handle and count in, list address out, with no self argument.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr MetadataObjectList_Repeat(HandleRef value, int count);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_Reverse__SWIG_0(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_Reverse__SWIG_1(HandleRef self, int index, int count);

  [DllImport(DllName)]
  public static extern void MetadataObjectList_SetRange(HandleRef self, int index, HandleRef values);

  /// <summary>
  /// Lookups: the fourth copy of the layout, with the same argument order as the table list.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr new_MetadataLookupList__SWIG_0();

  [DllImport(DllName)]
  public static extern IntPtr new_MetadataLookupList__SWIG_1(int capacity);

  [DllImport(DllName)]
  public static extern void delete_MetadataLookupList(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_Clear(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_Add(HandleRef self, HandleRef x);

  /// <summary>
  /// Unsigned size for the lookup list.
  /// </summary>
  [DllImport(DllName)]
  public static extern uint MetadataLookupList_size(HandleRef self);

  [DllImport(DllName)]
  public static extern uint MetadataLookupList_capacity(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_reserve(HandleRef self, uint n);

  [DllImport(DllName)]
  public static extern IntPtr MetadataLookupList_getitemcopy(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern IntPtr MetadataLookupList_getitem(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_setitem(HandleRef self, int index, HandleRef val);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_AddRange(HandleRef self, HandleRef values);

  [DllImport(DllName)]
  public static extern IntPtr MetadataLookupList_GetRange(HandleRef self, int index, int count);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_Insert(HandleRef self, int index, HandleRef x);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_InsertRange(HandleRef self, int index, HandleRef values);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_RemoveAt(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_RemoveRange(HandleRef self, int index, int count);

  /// <summary>
  /// Static-style Repeat for lookups: element handle and count, no list handle.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr MetadataLookupList_Repeat(HandleRef value, int count);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_Reverse__SWIG_0(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_Reverse__SWIG_1(HandleRef self, int index, int count);

  [DllImport(DllName)]
  public static extern void MetadataLookupList_SetRange(HandleRef self, int index, HandleRef values);

  /// <summary>
  /// Lookup types: the fifth and last copy of the layout.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr new_MetadataLookupTypeList__SWIG_0();

  [DllImport(DllName)]
  public static extern IntPtr new_MetadataLookupTypeList__SWIG_1(int capacity);

  [DllImport(DllName)]
  public static extern void delete_MetadataLookupTypeList(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_Clear(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_Add(HandleRef self, HandleRef x);

  /// <summary>
  /// Unsigned size, like the four other list groups.
  /// </summary>
  [DllImport(DllName)]
  public static extern uint MetadataLookupTypeList_size(HandleRef self);

  [DllImport(DllName)]
  public static extern uint MetadataLookupTypeList_capacity(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_reserve(HandleRef self, uint n);

  [DllImport(DllName)]
  public static extern IntPtr MetadataLookupTypeList_getitemcopy(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern IntPtr MetadataLookupTypeList_getitem(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_setitem(HandleRef self, int index, HandleRef val);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_AddRange(HandleRef self, HandleRef values);

  [DllImport(DllName)]
  public static extern IntPtr MetadataLookupTypeList_GetRange(HandleRef self, int index, int count);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_Insert(HandleRef self, int index, HandleRef x);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_InsertRange(HandleRef self, int index, HandleRef values);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_RemoveAt(HandleRef self, int index);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_RemoveRange(HandleRef self, int index, int count);

  /// <summary>
  /// Repeat for lookup types takes only an element handle and a count.
  /// </summary>
  [DllImport(DllName)]
  public static extern IntPtr MetadataLookupTypeList_Repeat(HandleRef value, int count);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_Reverse__SWIG_0(HandleRef self);

  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_Reverse__SWIG_1(HandleRef self, int index, int count);

  /// <summary>
  /// Last entry point of the five lists; each list group ends with SetRange taking a list handle,
  /// an index and a values handle.
  /// </summary>
  [DllImport(DllName)]
  public static extern void MetadataLookupTypeList_SetRange(HandleRef self, int index, HandleRef values);
}

}
