/*
 * Wraps two product state balloons as managed views of native structures. One describes a product
 * state and lets IsOldStateBalloon be read and written in place in native memory; the other
 * reports a silent install result. Both are tied to the type ids in their NativeStructInfo
 * attributes, compare selected fields in Equals, and keep the wrapper alive across each native
 * access.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

using Stringable = System.IntPtr;
using Buffer = System.IntPtr;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Toolkit;
using NorveVia.Platform.NativeInterop.Eka.Types;

using NorveVia.UI.Framework.Eka.NativeClasses;
using NorveVia.UI.Framework.Eka.NativeStructs;

using NorveVia.Platform.NativeInterop.Eka.Types.List;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ProductState
{
	[NativeStructInfo ( Id = 1801333334 )]
	public partial class ProductStateBalloon : EkaStruct, IUnknownStruct
	{
		internal ProductStateBalloon ( IStructHolder holder ) : base ( holder, 1801333334 ) { }

		internal unsafe ProductStateBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 1801333334 ) {}

		
		protected unsafe ProductStateBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected ProductStateBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.product_state.ProductStateBalloon * GetNativePointer () { return ( bl.balloons.product_state.ProductStateBalloon * ) GetNativeValue (); }



		public unsafe bool                                        IsOldStateBalloon        
		{
			// The getter treats any nonzero byte as true, so a stored 2 reads as true.
			[return: MarshalAs (UnmanagedType.U1)]
			get {
				// Reads one byte at offset zero of the native value.
				var ret = *(( byte * ) GetNativeValue()) != 0;
				GC. KeepAlive ( this ) ;
				return ret ;
			}
			// The setter writes a C# bool, which is one byte, at the same address, storing true as
			// 1 and false as 0. A value written here reads back unchanged.
			[param: MarshalAs (UnmanagedType.U1)]
			set {
				*(( bool * ) GetNativeValue())= value;
				GC. KeepAlive ( this ) ;
			}
		}



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as ProductStateBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// Compares IsOldStateBalloon first, then State and StateId, and stops at the first
			// difference.
			if (this.IsOldStateBalloon == other. IsOldStateBalloon && this.State == other. State && this.StateId == other. StateId )
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}
	}
	
	[NativeStructInfo ( Id = 58592688 )]
	public partial class SilentInstallResultBalloon : EkaStruct, IUnknownStruct
	{
		internal SilentInstallResultBalloon ( IStructHolder holder ) : base ( holder, 58592688 ) { }

		internal unsafe SilentInstallResultBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 58592688 ) {}

		
		protected unsafe SilentInstallResultBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected SilentInstallResultBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.product_state.SilentInstallResultBalloon * GetNativePointer () { return ( bl.balloons.product_state.SilentInstallResultBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as SilentInstallResultBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// Only InstallResult decides equality.
			if (this.InstallResult == other. InstallResult )
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}
	}

}
