/*
 * Wraps the native balloon for network activity controlled on startup, bound to type id
 * 2657274284. It exposes no fields, so its Equals depends only on the type of the other object.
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

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Firewall
{
	[NativeStructInfo ( Id = 2657274284 )]
	public class NetworkActivityControlledOnStartupBalloon : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The class is not partial, so everything it exposes is declared here: the constructors,
		/// the native pointer cast and Equals.
		/// </summary>
		internal NetworkActivityControlledOnStartupBalloon ( IStructHolder holder ) : base ( holder, 2657274284 ) { }

		internal unsafe NetworkActivityControlledOnStartupBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 2657274284 ) {}

		
		protected unsafe NetworkActivityControlledOnStartupBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected NetworkActivityControlledOnStartupBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.firewall.NetworkActivityControlledOnStartupBalloon * GetNativePointer () { return ( bl.balloons.firewall.NetworkActivityControlledOnStartupBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			// Any non-null instance of this type, or of a type derived from it, counts as equal
			// because there are no fields to compare.
			if ( !(obj is NetworkActivityControlledOnStartupBalloon ) )
				return false ;

			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return true ;
		}

	}
}
