/*
 * Holds a struct holder, returns it from holder(), and converts implicitly to a NativeRecord30
 * pointer by returning GetValue().
 */
using NorveVia.Platform.NativeInterop.Details;


namespace NorveVia.Platform.NativeInterop.Details
{
  internal partial struct DetStructHandle
  {
    #pragma warning disable 108

    /// <summary>
    /// Lets a handle be passed wherever a NativeRecord30 pointer is expected.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe static implicit operator global::NativeLayouts.types.NativeRecord30*(DetStructHandle p1)
    {
      return p1.GetValue();
    }

    public IStructHolder holder()
    {
      return m_value;
    }
    #pragma warning restore 108

    private IStructHolder m_value;

  }
}
