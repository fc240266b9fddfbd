/*
 * Exposes a native ticket id as three read-only System.Guid values stored 16 bytes apart, at
 * offsets 0, 16 and 32. Each getter casts its field's address to eka.guid_t* and returns what
 * Module1.aiwc yields for it. Equals needs all three Guids to match. LicenseIdT.TicketId reaches
 * this type through the owner-and-pointer constructor at offset 16 of its own block.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 4256676193U )]
  public class TicketIdT : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    internal TicketIdT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder )
      : base( holder, 4256676193U )
    {
    }

    /// <summary>
    /// This is the form LicenseIdT uses, so the ticket id is read from inside that larger native
    /// record.
    /// </summary>
    internal unsafe TicketIdT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer )
      : base( owner, pointer, 4256676193U )
    {
    }

    protected unsafe TicketIdT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id )
      : base( owner, pointer, id )
    {
    }

    protected TicketIdT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id )
      : base( holder, id )
    {
    }

    internal unsafe product.licensing.ticket_id_t* v()
    {
      return ( product.licensing.ticket_id_t* ) m_holder.GetValue();
    }

    public unsafe System.Guid Id
    {
      get
      {
        // Id is the Guid at offset 0.
        var __retval = Module1.aiwc( ( eka.guid_t* ) m_holder.GetValue() );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe System.Guid LicenseId
    {
      get
      {
        // LicenseId is at offset 16, the second 16-byte slot.
        var __retval = Module1.aiwc( ( eka.guid_t* ) ( ( ( byte* ) m_holder.GetValue() ) + 16 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe System.Guid SequenceId
    {
      get
      {
        // SequenceId is at 32 = 2 × 16, the third slot.
        var __retval = Module1.aiwc( ( eka.guid_t* ) ( ( ( byte* ) m_holder.GetValue() ) + 32 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      TicketIdT local = obj as TicketIdT;

      if ( local == null )
        return false;

      bool __retval;

      // System.Guid == compares values, so Guids from separate reads of the same fields still
      // compare equal.
      if ( Id == local.Id && LicenseId == local.LicenseId && SequenceId == local.SequenceId )
        __retval = true;
      else
        __retval = false;

      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
