/*
 * Wraps a native record that describes a licence and its limits. The guid sits at offset 0 and a
 * string at offset 16. Four counters are stored as signed ints at offsets 48 to 60 and are shown
 * as uint. Three optional bools are at 64, 66 and 68, and an optional uint32 is at 72. The
 * counters can be written in place; the optionals are read-only and become null when empty. Equals
 * compares every field in order and stops after the first group that differs.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	using System;
	
	using Details;
	using UI.Framework.Eka.NativeStructs;
	
	[NativeStructInfo( Id = 1527951570u )]
	public class LicenseObjectInfo : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Builds the wrapper on a holder using this type's own record id.
		/// </summary>
		internal LicenseObjectInfo( IStructHolder holder )
			: base( holder, /*id=*/ 1527951570u )
		{}
	
		/// <summary>
		/// Builds the wrapper on an existing pointer, with owner as the holder argument.
		/// </summary>
		internal unsafe LicenseObjectInfo( IStructHolder owner, void * pointer )
			: base( owner, pointer, /*id=*/ 1527951570u )
		{}
	
		protected unsafe LicenseObjectInfo( IStructHolder owner, void * pointer, uint id )
			: base( owner, pointer, id )
		{}
	
		protected LicenseObjectInfo( IStructHolder holder, uint id )
			: base( holder, id )
		{}

		/// <summary>
		/// Gives a typed pointer into the holder's memory, valid only while the holder keeps it.
		/// </summary>
		internal unsafe ucp.licensing.LicenseObjectInfo * v()
		{
			return ( ucp.licensing.LicenseObjectInfo * ) m_holder.GetValue();
		}
		
		public unsafe Guid LicenseId
		{
			get
			{
				// The guid at offset 0 is converted to a managed Guid value, so later native
				// changes do not affect the returned copy.
				Guid __result = EkaLib.ToGuid( ( eka.guid_t * ) m_holder.GetValue() );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe string SalesChannel
		{
			get
			{
				// The string at offset 16 is copied, so the result stays fixed even if the native
				// record changes.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 16 ) ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe uint ActiveDeviceCount
		{
			get
			{
				// The native int is reinterpreted as uint without checking, so a stored -1 reads
				// back as 4294967295.
				int __result = *( int * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 48 ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return unchecked( ( uint ) __result );
			}
			
			// The unchecked cast goes the other way, so 4294967295 is stored as -1 and reads back
			// unchanged.
			set
			{
				*( int * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 48 ) ) = unchecked( ( int ) value );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
			}
		}
		
		public unsafe uint MaxDeviceCount
		{
			get
			{
				// Same int-to-uint mapping as ActiveDeviceCount, at offset 52.
				int __result = *( int * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 52 ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return unchecked( ( uint ) __result );
			}
			
			set
			{
				*( int * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 52 ) ) = unchecked( ( int ) value );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
			}
		}
		
		public unsafe uint ActiveUserCount
		{
			get
			{
				// Same int-to-uint mapping, at offset 56.
				int __result = *( int * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 56 ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return unchecked( ( uint ) __result );
			}
			
			set
			{
				*( int * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 56 ) ) = unchecked( ( int ) value );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
			}
		}
		
		public unsafe uint MaxUserCount
		{
			get
			{
				// Same int-to-uint mapping, at offset 60, the last of the four counters.
				int __result = *( int * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 60 ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return unchecked( ( uint ) __result );
			}
			
			set
			{
				*( int * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 60 ) ) = unchecked( ( int ) value );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
			}
		}
		
#nullable enable
		public unsafe bool? OtherLicensesExist
		{
			get
			{
				// The optional bools sit 2 bytes apart, at 64, 66 and 68; ToNullableBool gives
				// null when the optional is empty.
				bool? __result = EkaLib.ToNullableBool( ( eka.optional_bool * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 64 ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe bool? IsTrialOptOut
		{
			get
			{
				// Read from offset 66; null means the native optional is empty, not false.
				bool? __result = EkaLib.ToNullableBool( ( eka.optional_bool * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 66 ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe bool? IsStandalone
		{
			get
			{
				// Read from offset 68; null means the native optional is empty.
				bool? __result = EkaLib.ToNullableBool( ( eka.optional_bool * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 68 ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe uint? BrinenoProductId
		{
			get
			{
				// The optional product id is numeric here while AddLicenseByActivationCodeResult
				// exposes BrinenoProductId as a string; the two are not interchangeable.
				uint? __result = EkaLib.ToNullableUInt32( ( eka.optional_uint32 * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 72 ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
#nullable restore
		
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Equals( object obj )
		{
			if ( obj == null )
			{
				return false;
			}
			
			LicenseObjectInfo other = obj as LicenseObjectInfo;
			if ( other == null )
			{
				return false;
			}
			
			bool result = false;
			{
				Guid left = LicenseId;
				{
					Guid right = other.LicenseId;
					if ( left == right )
					{
						string left1 = SalesChannel;
						{
							string right1 = other.SalesChannel;
							// The single & operators evaluate all five comparisons, so every
							// counter is read even when the sales channels already differ.
							if ( ( left1 == right1 ) & ( ActiveDeviceCount == other.ActiveDeviceCount ) & ( MaxDeviceCount == other.MaxDeviceCount ) & ( ActiveUserCount == other.ActiveUserCount ) & ( MaxUserCount == other.MaxUserCount ) )
							{
								bool? left2 = OtherLicensesExist;
								{
									bool? right2 = other.OtherLicensesExist;
									// Two empty optionals are equal, and empty against false is
									// not.
									if ( left2.Equals( right2 ) )
									{
										bool? left3 = IsTrialOptOut;
										{
											bool? right3 = other.IsTrialOptOut;
											if ( left3.Equals( right3 ) )
											{
												bool? left4 = IsStandalone;
												{
													bool? right4 = other.IsStandalone;
													if ( left4.Equals( right4 ) )
													{
														uint? left5 = BrinenoProductId;
														{
															uint? right5 = other.BrinenoProductId;
															// The last check, on the numeric product id; null
															// matches only null.
															if ( left5.Equals( right5 ) )
															{
																result = true;
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			
			GC.KeepAlive( this );
			GC.KeepAlive( obj );
			// Keeps the other wrapper alive until all of its fields have been read.
			return result;
		}
	}
}
