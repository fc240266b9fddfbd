/*
 * Reads a native subscription record: an end date at offset 8 converted to System.DateTime, a
 * read-write uint grace term at 16, and a provider URL at 24 turned into a managed string. Each
 * getter works from the pointer returned by m_holder.GetValue() and keeps nothing in the wrapper.
 * Equals compares six members in turn, including EndDateType, State and StateReason.
 */
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Licensing
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 906033667U )]
  public partial class SubscriptionInfoT : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    internal SubscriptionInfoT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder )
      : base( holder, 906033667U )
    {
    }

    internal unsafe SubscriptionInfoT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer )
      : base( owner, pointer, 906033667U )
    {
    }

    protected unsafe SubscriptionInfoT( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id )
      : base( owner, pointer, id )
    {
    }

    protected SubscriptionInfoT( NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id )
      : base( holder, id )
    {
    }

    internal unsafe product.licensing.subscription_info_t* v()
    {
      return ( product.licensing.subscription_info_t* ) m_holder.GetValue();
    }

    public unsafe System.DateTime EndDate
    {
      get
      {
        datetime_t datetime;
        var v = ( product.licensing.subscription_info_t* ) m_holder.GetValue();

        // Copies the datetime_t that starts 8 bytes into the block into a local before conversion.
        datetime =* ( ( datetime_t* ) ( ( ( byte* ) v ) + 8 ) );
        // Module1.aigd receives that copy, and its result is the DateTime returned. There is no
        // setter, so the end date is read-only through this wrapper.
        var __retval = Module1.aigd( datetime );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }
    }

    public unsafe uint GraceTerm
    {
      get
      {
        // GraceTerm sits at offset 16, eight bytes after the start of the date field.
        var __retval =* ( ( uint* ) ( ( ( byte* ) m_holder.GetValue() ) + 16 ) );

        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );

        return __retval;
      }

      set
      {
        *( ( uint* ) ( ( ( byte* ) m_holder.GetValue() ) + 16 ) ) = value;
        System.GC.KeepAlive( this );
        System.GC.KeepAlive( this );
      }
    }

    public unsafe string ProviderUrl
    {
      get
      {
        // ProviderUrl's field at offset 24 is cast to eka.types.dz*, and Module1.aqae's result
        // goes to the string constructor, giving a new string on each read.
        var __retval = new string( Module1.aqae( ( eka.types.dz* ) ( ( ( byte* ) m_holder.GetValue() ) + 24 ) ) );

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

      SubscriptionInfoT local = obj as SubscriptionInfoT;

      if ( local == null )
        return false;

      bool __retval;

      // Comparisons run left to right and stop at the first mismatch. ProviderUrl's string is only
      // built when the four earlier members already match.
      if ( EndDateType == local.EndDateType && EndDate == local.EndDate && GraceTerm == local.GraceTerm && this.State == local.State && ProviderUrl == local.ProviderUrl && StateReason == local.StateReason )
        __retval = true;
      else
        __retval = false;

      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
