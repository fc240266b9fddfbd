/*
 * Wraps a native licensed-object record as two read-write uints, LicensedObjectId at offset 0 and
 * ObjectsCount at offset 4. Both are read and written in place through the pointer from
 * m_holder.GetValue(). Nothing is cached. Equals treats two wrappers as equal when both values
 * match, whatever blocks they point at.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 26136742U )]
  public class LicensedObjectT : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    /// <summary>
    /// Each internal constructor fixes the struct id to the attribute's constant. The protected
    /// pair take the id from a derived type instead.
    /// </summary>
    internal LicensedObjectT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder )
      : base( holder, 26136742U )
    {
    }

    internal unsafe LicensedObjectT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer )
      : base( owner, pointer, 26136742U )
    {
    }

    protected unsafe LicensedObjectT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id )
      : base( owner, pointer, id )
    {
    }

    protected LicensedObjectT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id )
      : base( holder, id )
    {
    }

    /// <summary>
    /// Returns the same address the properties use, typed as the native licensed_object_t pointer.
    /// </summary>
    internal unsafe product.licensing.licensed_object_t* v()
    {
      return ( product.licensing.licensed_object_t* ) m_holder.GetValue();
    }

    public unsafe uint LicensedObjectId
    {
      get
      {
        // The first 4 bytes hold the object id.
        var __retval =* ( ( uint* ) ( ( byte* ) m_holder.GetValue() ) );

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

    public unsafe uint ObjectsCount
    {
      get
      {
        // ObjectsCount is a plain uint, so any value from 0 to 4294967295 can be stored.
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

      LicensedObjectT local = obj as LicensedObjectT;

      if ( local == null )
        return false;

      bool __retval;

      // ObjectsCount is only read when the ids already match.
      if ( LicensedObjectId == local.LicensedObjectId && ObjectsCount == local.ObjectsCount )
        __retval = true;
      else
        __retval = false;

      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
