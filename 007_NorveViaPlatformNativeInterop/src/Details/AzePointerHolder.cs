/*
 * Wraps an IStructHolder in a struct that hands out a NativeBlock016 pointer, through value() or
 * an implicit conversion, both taken from GetValue, and returns the wrapped holder itself from
 * holder().
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Details {
internal partial struct AzePointerHolder {
  private IStructHolder m_value;

  unsafe public NativeLayouts.types.NativeBlock016* value () {
    return this.GetValue();
  }

  unsafe public static implicit operator NativeLayouts.types.NativeBlock016* ( AzePointerHolder source ) {
    return source.GetValue();
  }

  public IStructHolder holder () {
    return m_value;
  }
}
}
