/*
 * Maps a native key serial number onto three read-write uint properties at byte offsets 0, 4 and 8
 * of the block returned by m_holder.GetValue(). The three fields cover at least 12 bytes. Reads
 * and writes go straight to native memory, and nothing is cached. LicenseIdT builds instances
 * through the owner-and-pointer constructor aimed at byte 4 of its own block, so this type also
 * serves as a view into a larger struct.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 2981779366U )]
  public class KeySerialNumberT : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    internal KeySerialNumberT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder )
      : base( holder, 2981779366U )
    {
    }

    /// <summary>
    /// Builds a view into memory held by another wrapper. The owner supplies the holder, and the
    /// pointer gives this record's address within it, as LicenseIdT.KeyId does with an offset of 4.
    /// </summary>
    internal unsafe KeySerialNumberT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer )
      : base( owner, pointer, 2981779366U )
    {
    }

    protected unsafe KeySerialNumberT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id )
      : base( owner, pointer, id )
    {
    }

    protected KeySerialNumberT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id )
      : base( holder, id )
    {
    }

    /// <summary>
    /// Returns the holder's value typed as the native key_serial_number_t pointer.
    /// </summary>
    internal unsafe product.licensing.key_serial_number_t* v()
    {
      return ( product.licensing.key_serial_number_t* ) m_holder.GetValue();
    }

    public unsafe uint CustomerId
    {
      get
      {
        // CustomerId occupies bytes 0 to 3.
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

    public unsafe uint ApplicationId
    {
      get
      {
        // ApplicationId is at offset 4. For a block at address A, it reads bytes A+4 to A+7.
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

    public unsafe uint SerialNumber
    {
      get
      {
        // SerialNumber is at offset 8, the last of the three 4-byte fields.
        var __retval =* ( ( uint* ) ( ( ( byte* ) m_holder.GetValue() ) + 8 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      // Writes land directly in the native record. Any uint value is accepted, since nothing here
      // limits it.
      set
      {
        *( ( uint* ) ( ( ( byte* ) m_holder.GetValue() ) + 8 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      KeySerialNumberT local = obj as KeySerialNumberT;

      if ( local == null )
        return false;

      bool __retval;

      // All three ids must match, and the comparison stops at the first that differs.
      if ( CustomerId == local.CustomerId && ApplicationId == local.ApplicationId && SerialNumber == local.SerialNumber )
        __retval = true;
      else
        __retval = false;

      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
