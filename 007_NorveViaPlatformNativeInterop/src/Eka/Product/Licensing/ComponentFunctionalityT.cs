/*
 * Exposes a native licensing record as two read-write 32-bit fields, reached through the pointer
 * returned by m_holder.GetValue(). Each get and set touches that memory directly, and no field
 * value is cached in the wrapper. Equals compares the two fields by value.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 2548208849U )]
  public class ComponentFunctionalityT : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    /// <summary>
    /// Holder-only form fixes the struct id to the attribute's constant. The pointer form below
    /// instead targets a given address under an owning holder.
    /// </summary>
    internal ComponentFunctionalityT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder )
      : base( holder, 2548208849U )
    {
    }

    internal unsafe ComponentFunctionalityT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer )
      : base( owner, pointer, 2548208849U )
    {
    }

    protected unsafe ComponentFunctionalityT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id )
      : base( owner, pointer, id )
    {
    }

    protected ComponentFunctionalityT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id )
      : base( holder, id )
    {
    }

    internal unsafe product.licensing.component_functionality_t* v()
    {
      return ( product.licensing.component_functionality_t* ) m_holder.GetValue();
    }

    public unsafe uint ComponentId
    {
      get
      {
        // ComponentId is the uint at byte offset 0 of the native block.
        var __retval =* ( ( uint* ) ( ( byte* ) m_holder.GetValue() ) );

        // GC.KeepAlive keeps this wrapper reachable until the raw read is done, so it cannot be
        // collected while the pointer from its holder is in use.
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      set
      {
        *( ( uint* ) ( ( byte* ) m_holder.GetValue() ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    public unsafe uint Level
    {
      get
      {
        // Level is the next uint, at byte offset 4. It occupies bytes 4 to 7, just after
        // ComponentId's four bytes.
        var __retval =* ( ( uint* ) ( ( ( byte* ) m_holder.GetValue() ) + 4 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      set
      {
        *( ( uint* ) ( ( ( byte* ) m_holder.GetValue() ) + 4 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      ComponentFunctionalityT local = obj as ComponentFunctionalityT;

      if ( local == null )
        return false;

      bool __retval;

      // Both fields must match. The && stops after ComponentId if that already differs, so Level
      // is then not read.
      if ( ComponentId == local.ComponentId && Level == local.Level )
        __retval = true;
      else
        __retval = false;

      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
