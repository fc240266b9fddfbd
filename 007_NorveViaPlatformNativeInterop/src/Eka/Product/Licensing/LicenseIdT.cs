/*
 * Describes a license id made of a Format value, a KeySerialNumberT and a TicketIdT. The last two
 * are exposed as nested wrappers built over fixed offsets of this object's native block. Both
 * nested getters reuse this object's holder as owner. Equals compares Format directly and compares
 * the two parts through their own Equals.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 3265108159U )]
  public partial class LicenseIdT : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    internal LicenseIdT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder )
      : base( holder, 3265108159U )
    {
    }

    internal unsafe LicenseIdT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer )
      : base( owner, pointer, 3265108159U )
    {
    }

    protected unsafe LicenseIdT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id )
      : base( owner, pointer, id )
    {
    }

    protected LicenseIdT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id )
      : base( holder, id )
    {
    }

    /// <summary>
    /// Returns the holder's value typed as the native license_id_t pointer, the same base used by
    /// the nested getters.
    /// </summary>
    internal unsafe product.licensing.license_id_t* v()
    {
      return ( product.licensing.license_id_t* ) m_holder.GetValue();
    }

    public unsafe KeySerialNumberT KeyId
    {
      get
      {
        var v = ( product.licensing.license_id_t* ) m_holder.GetValue();
        // A new KeySerialNumberT is made on each read, owned by this holder and aimed 4 bytes past
        // the start.
        var __retval = new KeySerialNumberT( m_holder, ( void* ) ( ( ( byte* ) v ) + 4 ) );

        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe TicketIdT TicketId
    {
      get
      {
        var v = ( product.licensing.license_id_t* ) m_holder.GetValue();
        // KeySerialNumberT's three uints fill bytes 4 to 15, so the TicketIdT starts right after
        // them, at 16.
        var __retval = new TicketIdT( m_holder, ( void* ) ( ( ( byte* ) v ) + 16 ) );

        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      LicenseIdT local = obj as LicenseIdT;

      if ( local == null )
        return false;

      bool __retval;

      // KeyId and TicketId return fresh wrappers on each access, so they are compared with Equals.
      // Using == on these classes would compare references.
      if ( Format == local.Format && KeyId.Equals( local.KeyId ) && TicketId.Equals( local.TicketId ) )
        __retval = true;
      else
        __retval = false;

      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
