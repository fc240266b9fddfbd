/*
 * Wraps three native balloon structures from the file antivirus area as managed EkaStruct objects,
 * each tied to the native type id in its NativeStructInfo attribute. Each class offers
 * constructors taking a holder alone or a holder plus a raw pointer, a GetNativePointer cast to
 * its native layout, and an Equals that compares selected fields. All native reads go through
 * GetNativeValue. Every accessor that touches native memory calls GC.KeepAlive afterwards, so the
 * wrapper stays reachable until the read has finished.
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

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.FileAntivirus
{
	[NativeStructInfo ( Id = 2044447670 )]
	public partial class AmsiInfectedObjectFoundBalloon : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// The id passed to the base matches the NativeStructInfo attribute above. Changing one
		/// without the other makes them disagree.
		/// </summary>
		internal AmsiInfectedObjectFoundBalloon ( IStructHolder holder ) : base ( holder, 2044447670 ) { }

		internal unsafe AmsiInfectedObjectFoundBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 2044447670 ) {}

		
		/// <summary>
		/// The protected overloads take the id as a parameter, so a derived class can pass its own
		/// id instead of 2044447670.
		/// </summary>
		protected unsafe AmsiInfectedObjectFoundBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected AmsiInfectedObjectFoundBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		/// <summary>
		/// Returns a raw pointer without any KeepAlive, so a caller must keep this wrapper
		/// reachable for as long as it uses the pointer.
		/// </summary>
		internal unsafe bl.balloons.file_antivirus.AmsiInfectedObjectFoundBalloon * GetNativePointer () { return ( bl.balloons.file_antivirus.AmsiInfectedObjectFoundBalloon * ) GetNativeValue (); }



		public unsafe string                                      FilePath                 
		{
			get {
				// Reads the character buffer at the very start of the native value and copies it
				// into a new managed string. The result therefore does not change if the native
				// memory changes later.
				var ret = new string ( Module1. ReadNativeChars( ( NativeLayouts.types.NativeCharBuffer * ) GetNativeValue () ) );
				// Keeps this wrapper reachable until after the native read. Without it, the
				// collector could reclaim the object as soon as GetNativeValue has returned.
				GC. KeepAlive( this ) ;
				return ret ;
			}
		}
		
		/// <summary>
		/// The attribute marshals the bool result as a single byte when it crosses into native
		/// code.
		/// </summary>
		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			// Because as is used, an instance of a subclass also passes this check and is compared
			// on these fields only.
			var casted = obj as AmsiInfectedObjectFoundBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// The balloons are equal when the FilePath strings match by content and the
			// MalwareType values are equal. Both sides read native memory here.
			if ( FilePath == other. FilePath && MalwareType == other. MalwareType )
				ret = true ;
			else
				ret = false ;
			// Holds both this and obj alive until every native-backed property read above is
			// complete.
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}

	[NativeStructInfo ( Id = 1152916675 )]
	public partial class InfectedObjectProcessedBalloon : EkaStruct, IUnknownStruct
	{
		internal InfectedObjectProcessedBalloon ( IStructHolder holder ) : base ( holder, 1152916675 ) { }

		internal unsafe InfectedObjectProcessedBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 1152916675 ) {}

		
		protected unsafe InfectedObjectProcessedBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected InfectedObjectProcessedBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.file_antivirus.InfectedObjectProcessedBalloon * GetNativePointer () { return ( bl.balloons.file_antivirus.InfectedObjectProcessedBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as InfectedObjectProcessedBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// All four of Action, FilePath, MalwareType and ObjectType must match. The && operator
			// stops at the first mismatch, so later properties are not read.
			if ((this.Action == other.Action && this.FilePath == other. FilePath && this.MalwareType == other. MalwareType && this.ObjectType == other. ObjectType ) == true)
				ret = true ;
			else
				ret = false ;
			GC. KeepAlive ( this ) ;
			GC. KeepAlive ( obj ) ;
			GC. KeepAlive ( this ) ;
			return ret ;
		}

	}

	[NativeStructInfo ( Id = 2236258892 )]
	public partial class InfectedObjectNotProcessedBalloon : EkaStruct, IUnknownStruct
	{
		internal InfectedObjectNotProcessedBalloon ( IStructHolder holder ) : base ( holder, 2236258892 ) { }

		internal unsafe InfectedObjectNotProcessedBalloon ( IStructHolder owner, void* pointer ) : base ( owner, pointer, 2236258892 ) {}

		
		protected unsafe InfectedObjectNotProcessedBalloon ( IStructHolder owner, void* pointer, uint id ) : base ( owner, pointer, id ) {}
		
		protected InfectedObjectNotProcessedBalloon ( IStructHolder holder, uint id) : base ( holder, id) {}

		internal unsafe bl.balloons.file_antivirus.InfectedObjectNotProcessedBalloon * GetNativePointer () { return ( bl.balloons.file_antivirus.InfectedObjectNotProcessedBalloon * ) GetNativeValue (); }



		[return: MarshalAs ( UnmanagedType.U1 )]
		public override bool Equals(Object obj)
		{
			if ( null == obj )
				return false ;
			var casted = obj as InfectedObjectNotProcessedBalloon ;
			if ( casted == null )
				return false ;
				
			bool ret ;
			var other = casted ;
			// Adds NotProcessedReason to the fields compared for the processed balloon. The first
			// mismatch again ends the comparison.
			if ((this.Action == other.Action && this.FilePath == other. FilePath && this.NotProcessedReason == other. NotProcessedReason && this.MalwareType == other. MalwareType && this.ObjectType == other. ObjectType ) == true)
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
