/*
 * Wraps an IStructHolder so the struct converts implicitly to a Record112 pointer produced by
 * GetValue. holder() returns that wrapped field unchanged for code that needs the holder rather
 * than the pointer.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Details {
internal partial struct DfrPointerHolder {
  private IStructHolder m_value;

  unsafe public static implicit operator NativeLayouts.types.Record112* ( DfrPointerHolder source ) {
    return source.GetValue();
  }

  public IStructHolder holder () {
    return m_value;
  }
}
}
