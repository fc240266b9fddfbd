/*
 * Wraps a struct holder and exposes its value as a NativeBlock036 pointer through value(), which
 * returns GetValue().
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Details
{
  internal partial struct AxnStructHandle
  {
    #pragma warning disable 108
    public unsafe global::NativeLayouts.types.NativeBlock036* value()
    {
      return GetValue();
    }
    #pragma warning restore 108

    private IStructHolder m_value;

  }
}
