/*
 * Declares opaque handle types for several kinds of native pointer, each holding only a HandleRef
 * with no members that read or change the data it points to. A native pointer enters through the
 * internal constructor, and getCPtr hands it back for interop calls, turning a null wrapper into a
 * zero pointer. The protected parameterless constructor gives subclasses a wrapper around no
 * pointer at all.
 */
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_float2 {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second argument is accepted but never read, so every instance is built the same way
  /// whatever is passed.
  /// </summary>
  internal SWIGTYPE_p_float2(IntPtr cPtr, bool futureUse) {
    // Passing this as the wrapper keeps the object reachable for the length of any interop call
    // that receives this HandleRef.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_float2() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returning a zero-pointer HandleRef for null lets callers pass a missing value straight through
  /// without their own null check.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_float2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same shape as the other handle types here; only the type name tells which native pointer it
/// carries.
/// </summary>
public class SWIGTYPE_p_float {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_float(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_float() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_float obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_short {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_wchar_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_wchar_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_wchar_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_wchar_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__wstring {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__wstring(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__wstring() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__wstring obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ETexFormat {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ETexFormat(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ETexFormat() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_ETexFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
namespace Engine {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// No equality is defined, so two wrappers around the same pointer compare as different objects.
/// </summary>
public class SWIGTYPE_p_Image {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Image(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Image() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Image obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
