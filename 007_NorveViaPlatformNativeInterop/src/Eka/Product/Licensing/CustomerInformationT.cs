/*
 * Presents a native customer-information record as nine read-only strings, each at a fixed 32-byte
 * step from the start of the block obtained from m_holder.GetValue(). Each getter casts its
 * field's address to eka.types.dv* and hands it to Module1.asmu. The result goes to the string
 * constructor, so every read builds a new managed string and nothing is cached. Equals walks all
 * nine strings in order and is true only when every pair is equal.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 4054612554U )]
  public class CustomerInformationT : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    internal CustomerInformationT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder )
      : base( holder, 4054612554U )
    {
    }

    internal unsafe CustomerInformationT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer )
      : base( owner, pointer, 4054612554U )
    {
    }

    protected unsafe CustomerInformationT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id )
      : base( owner, pointer, id )
    {
    }

    protected CustomerInformationT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id )
      : base( holder, id )
    {
    }

    /// <summary>
    /// Gives the holder's value the native customer_information_t pointer type, the same base
    /// address the string getters offset from.
    /// </summary>
    internal unsafe product.licensing.customer_information_t* v()
    {
      return ( product.licensing.customer_information_t* ) m_holder.GetValue();
    }

    public unsafe string Company
    {
      get
      {
        // Company is the field at offset 0. There is no setter, so this wrapper offers no way to
        // change any of the nine strings.
        var __retval = new string( Module1.asmu( ( eka.types.dv* ) m_holder.GetValue() ) );

        // Holds this wrapper reachable until the string has been built from the native field.
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe string Country
    {
      get
      {
        // Country is at offset 32, and each later field adds 32 more: Name 64, City 96, Address
        // 128.
        var __retval = new string( Module1.asmu( ( eka.types.dv* ) ( ( ( byte* ) m_holder.GetValue() ) + 32 ) ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe string Name
    {
      get
      {
        var __retval = new string( Module1.asmu( ( eka.types.dv* ) ( ( ( byte* ) m_holder.GetValue() ) + 64 ) ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe string City
    {
      get
      {
        var __retval = new string( Module1.asmu( ( eka.types.dv* ) ( ( ( byte* ) m_holder.GetValue() ) + 96 ) ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe string Address
    {
      get
      {
        var __retval = new string( Module1.asmu( ( eka.types.dv* ) ( ( ( byte* ) m_holder.GetValue() ) + 128 ) ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe string Phone
    {
      get
      {
        // Phone is the sixth field: 5 × 32 = 160.
        var __retval = new string( Module1.asmu( ( eka.types.dv* ) ( ( ( byte* ) m_holder.GetValue() ) + 160 ) ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe string Fax
    {
      get
      {
        var __retval = new string( Module1.asmu( ( eka.types.dv* ) ( ( ( byte* ) m_holder.GetValue() ) + 192 ) ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe string EMail
    {
      get
      {
        var __retval = new string( Module1.asmu( ( eka.types.dv* ) ( ( ( byte* ) m_holder.GetValue() ) + 224 ) ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe string Site
    {
      get
      {
        // Site is the ninth and last field: 8 × 32 = 256 bytes from the start.
        var __retval = new string( Module1.asmu( ( eka.types.dv* ) ( ( ( byte* ) m_holder.GetValue() ) + 256 ) ) );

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

      CustomerInformationT local = obj as CustomerInformationT;

      if ( local == null )
        return false;

      bool __retval;

      // Uses string ==, which compares contents ordinally, so wrappers over different native
      // blocks are equal when all nine texts match. Each property is read afresh on both sides, so
      // a full match costs eighteen conversions from native field to string.
      if ( Company == local.Company && Country == local.Country && Name == local.Name && City == local.City && Address == local.Address && Phone == local.Phone && Fax == local.Fax && EMail == local.EMail && Site == local.Site )
        __retval = true;
      else
        __retval = false;

      // The obj reference is kept alive too, because local is only a cast of it and its properties
      // were read through raw pointers.
      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
