/*
 * Wraps an IStructHolder and exposes the native block pointer obtained from GetValue through
 * value().
 */
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Details
{
  internal partial struct BufferHolder
  {
    private IStructHolder m_value;

    public unsafe NativeLayouts.types.NativeBlock012* value()
    {
      return  GetValue();
    }
  }
}
