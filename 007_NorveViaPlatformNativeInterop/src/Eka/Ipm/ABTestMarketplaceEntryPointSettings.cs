/*
 * Wraps native memory held by an IStructHolder as a managed object tagged with the struct id from
 * its NativeStructInfo attribute. The internal constructors pass that fixed id to EkaStruct, and
 * the protected ones let a derived type supply its own. Equality rests only on the Type member.
 */
using System;
using System.Runtime.InteropServices ;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  [NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id = 2588199345U )]
  public partial class ABTestMarketplaceEntryPointSettings : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
  {
    /// <summary>
    /// Holder-only form. The struct id is fixed to the attribute's constant.
    /// </summary>
    internal ABTestMarketplaceEntryPointSettings( NorveVia.Platform.NativeInterop.Details.IStructHolder holder )
      : base( holder, 2588199345U )
    {
    }

    internal unsafe ABTestMarketplaceEntryPointSettings( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer )
      : base( owner, pointer, 2588199345U )
    {
    }

    protected unsafe ABTestMarketplaceEntryPointSettings( NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id )
      : base( owner, pointer, id )
    {
    }

    protected ABTestMarketplaceEntryPointSettings( NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id )
      : base( holder, id )
    {
    }

    /// <summary>
    /// Reinterprets the holder's value as a pointer to the native ipm struct, so fields can be
    /// reached directly.
    /// </summary>
    internal unsafe ipm.ABTestMarketplaceEntryPointSettings* v()
    {
      return ( ipm.ABTestMarketplaceEntryPointSettings* ) m_holder.GetValue();
    }

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
    public override bool Equals( object obj )
    {
      if ( obj == null )
        return false;

      ABTestMarketplaceEntryPointSettings local = obj as ABTestMarketplaceEntryPointSettings;

      if ( local == null )
        return false;

      // Two wrappers match when their Type values are equal, whatever native memory each one
      // points at.
      var __retval = Type == local.Type;

      // Keeps both wrappers reachable until the comparison has finished.
      System.GC.KeepAlive( this );
      System.GC.KeepAlive( obj );

      return __retval;
    }
  }
}
