/*
 * Wraps an IStructHolder in m_value and exposes it two ways: as the NativeRecord25 pointer that
 * GetValue() returns, or as the holder itself.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Details
{
  internal partial struct StructHolderAuq
  {
    private IStructHolder m_value;

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe NativeLayouts.types.NativeRecord25* op_Implicit()
    {
      return GetValue();
    }

    public IStructHolder holder()
    {
      return m_value;
    }
  }
}
