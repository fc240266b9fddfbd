/*
 * Wraps an IStructHolder field. value() and op_Implicit() both return the NativeRecord22 pointer
 * from GetValue(), so either call yields the same pointer, while holder() returns the field
 * itself.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Details
{
  internal partial struct StructHolderAut
  {
    private IStructHolder m_value;

    public unsafe NativeLayouts.types.NativeRecord22* value()
    {
      return GetValue();
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe NativeLayouts.types.NativeRecord22* op_Implicit()
    {
      return GetValue();
    }

    public IStructHolder holder()
    {
      return m_value;
    }
  }
}
