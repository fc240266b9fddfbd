/*
 * Wraps an IStructHolder so the struct converts implicitly to a NativeBlock127 pointer produced by
 * GetValue. holder() returns the wrapped field unchanged.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Platform;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.Components.Platform.Common;

namespace NorveVia.Platform.NativeInterop.Details {
internal partial struct DfsPointerHolder {
  private IStructHolder m_value;

  unsafe public static implicit operator NativeLayouts.types.NativeBlock127* ( DfsPointerHolder source ) {
    return source.GetValue();
  }

  public IStructHolder holder () {
    return m_value;
  }
}
}
