/*
 * Wraps an IStructHolder. It converts implicitly to a NativeRecord51 pointer via GetValue and
 * returns the wrapped holder itself through holder().
 */
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Details
{
  internal partial struct DescriptorHolder
  {
    private IStructHolder m_value;

    public static unsafe implicit operator NativeLayouts.types.NativeRecord51* (DescriptorHolder structHolder)
    {
      return structHolder.GetValue();
    }

    public IStructHolder holder()
    {
      return m_value;
    }
  }
}
