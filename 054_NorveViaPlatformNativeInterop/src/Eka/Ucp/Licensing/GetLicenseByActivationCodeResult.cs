/*
 * Reads a native record that describes one licence, with most fields read in place at fixed
 * offsets. The expiration date is an optional at offset 0. Four flags are single bytes at offsets
 * 24, 25, 44 and 62, and these can also be written. The activation count and limit are optional
 * uint32 values at offsets 28 and 36, and the owner id is an optional guid at offset 45. Optionals
 * convert to nullable values, null when the native optional is empty. Equals also takes in
 * LicenseType and LicenseStatus, and its nested checks stop at the first field that differs.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	using System;
	using UI.Core;
	
	using Details;
	using UI.Framework.Eka.NativeStructs;
	
	[NativeStructInfo( Id = 1520559980u )]
	public partial class GetLicenseByActivationCodeResult : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Builds the wrapper on a holder using this type's own record id.
		/// </summary>
		internal GetLicenseByActivationCodeResult( IStructHolder holder )
			: base( holder, /*id=*/ 1520559980u )
		{}
	
		/// <summary>
		/// Builds the wrapper on an existing pointer, with owner as the holder argument.
		/// </summary>
		internal unsafe GetLicenseByActivationCodeResult( IStructHolder owner, void * pointer )
			: base( owner, pointer, /*id=*/ 1520559980u )
		{}
	
		protected unsafe GetLicenseByActivationCodeResult( IStructHolder owner, void * pointer, uint id )
			: base( owner, pointer, id )
		{}
	
		protected GetLicenseByActivationCodeResult( IStructHolder holder, uint id )
			: base( holder, id )
		{}

		/// <summary>
		/// Gives a typed pointer into the holder's memory, valid only while the holder keeps it.
		/// </summary>
		internal unsafe ucp.licensing.GetLicenseByActivationCodeResult * v()
		{
			return ( ucp.licensing.GetLicenseByActivationCodeResult * ) m_holder.GetValue();
		}
		
#nullable enable
		public unsafe DateTime? ExpirationDate
		{
			get
			{
				// ToNullableDateTime turns an empty native optional into null, so callers must
				// handle a licence with no expiration date.
				DateTime? __result = EkaLib.ToNullableDateTime( ( eka.optional_datetime * ) m_holder.GetValue() );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
#nullable restore
		
		public unsafe bool IsCompatibleWithApplication
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				// The byte at offset 24 is nonzero for true; a stored 2 still reads as true.
				bool __result = *( byte * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 24 ) ) != 0;
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
			
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				*( bool * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 24 ) ) = value;
				// The setter writes through a bool pointer at the same byte the getter reads, so
				// the change is visible to native code straight away.
				GC.KeepAlive( this );
				GC.KeepAlive( this );
			}
		}
		
		public unsafe bool IsActive
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				// This flag sits in the byte right after IsCompatibleWithApplication, at offset
				// 25.
				bool __result = *( byte * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 25 ) ) != 0;
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
			
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				*( bool * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 25 ) ) = value;
				GC.KeepAlive( this );
				GC.KeepAlive( this );
			}
		}
		
#nullable enable
		public unsafe uint? ActivationCount
		{
			get
			{
				// A value is returned only when the native optional is filled; otherwise the
				// result is null, not 0.
				uint? __result = EkaLib.ToNullableUInt32( ( eka.optional_uint32 * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 28 ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe uint? ActivationLimit
		{
			get
			{
				// ActivationLimit starts 8 bytes after ActivationCount and is read the same way,
				// so a null limit is not the same as a limit of 0.
				uint? __result = EkaLib.ToNullableUInt32( ( eka.optional_uint32 * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 36 ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
#nullable restore
		
		public unsafe bool InUserAccount
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				// The byte at offset 44 sits just before the optional owner id, which starts at
				// 45.
				bool __result = *( byte * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 44 ) ) != 0;
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
			
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				*( bool * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 44 ) ) = value;
				GC.KeepAlive( this );
				GC.KeepAlive( this );
			}
		}
		
#nullable enable
		public unsafe Guid? OwnerId
		{
			get
			{
				// Read from offset 45, right after the InUserAccount byte; the result is null when
				// the optional is empty.
				Guid? __result = EkaLib.ToNullableGuid( ( eka.optional_guid * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 45 ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
#nullable restore
		
		public unsafe bool IsCompatibleWithService
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				// The last flag, at offset 62, is read and written like the others.
				bool __result = *( byte * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 62 ) ) != 0;
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
			
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				*( bool * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 62 ) ) = value;
				GC.KeepAlive( this );
				GC.KeepAlive( this );
			}
		}
		
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Equals( object obj )
		{
			if ( obj == null )
			{
				return false;
			}
			
			GetLicenseByActivationCodeResult other = obj as GetLicenseByActivationCodeResult;
			if ( other == null )
			{
				return false;
			}
			
			bool result = false;
			{
				DateTime? left = ExpirationDate;
				{
					DateTime? right = other.ExpirationDate;
					// Nullable Equals treats two nulls as equal and null against a date as
					// different, so two licences with no expiration date still match.
					if ( left.Equals( right ) )
					{
						// Compared with ==, and the checks after this one run only when the dates
						// already match.
						if ( ( LicenseType == other.LicenseType ) )
						{
							if ( ( LicenseStatus == other.LicenseStatus ) )
							{
								if ( ( IsCompatibleWithApplication == other.IsCompatibleWithApplication ) )
								{
									if ( ( IsActive == other.IsActive ) )
									{
										uint? left1 = ActivationCount;
										{
											uint? right1 = other.ActivationCount;
											// A null count matches only another null count; null
											// and 0 count as different.
											if ( left1.Equals( right1 ) )
											{
												uint? left2 = ActivationLimit;
												{
													uint? right2 = other.ActivationLimit;
													if ( left2.Equals( right2 ) )
													{
														if ( ( InUserAccount == other.InUserAccount ) )
														{
															Guid? left3 = OwnerId;
															{
																Guid? right3 = other.OwnerId;
																// The owner ids must both be empty or both hold the
																// same guid.
																if ( left3.Equals( right3 ) )
																{
																	if ( ( IsCompatibleWithService == other.IsCompatibleWithService ) )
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
				}
			}
			
			GC.KeepAlive( this );
			GC.KeepAlive( obj );
			// Keeps the other wrapper alive until every field has been read.
			return result;
		}
	}
}
