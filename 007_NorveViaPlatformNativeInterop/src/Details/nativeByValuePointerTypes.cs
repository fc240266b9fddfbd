/*
 * Holds two wrapper structs of the same shape, each keeping an IStructHolder in m_value and
 * handing out a typed pointer from GetValue(): NativeRecord24 for StructHolderDee, NativeRecord72
 * for StructHolderEe.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Details
{
  internal partial struct StructHolderDee
  {
    private IStructHolder m_value;

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe NativeLayouts.types.NativeRecord24* op_Implicit()
    {
      return GetValue();
    }

    public IStructHolder holder()
    {
      return m_value;
    }
  }

  internal partial struct StructHolderEe
  {
    private IStructHolder m_value;

    public unsafe NativeLayouts.types.NativeRecord72* value()
    {
      return GetValue();
    }

    /// <summary>
    /// Returns exactly what value() returns, since both go through GetValue().
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe NativeLayouts.types.NativeRecord72* op_Implicit()
    {
      return GetValue();
    }

    public IStructHolder holder()
    {
      return m_value;
    }
  }
}
