/*
 * Reads a native record that holds a LicenseState and an optional LicenseObjectInfo at offset 4.
 * The optional is returned as an Option, which is None when the native optional is empty and
 * otherwise Some of a new LicenseObjectInfo built from the native value. Equals compares the state
 * first, then the Option.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	using System;
	using UI.Core;
	using UI.Framework.Eka.Optional;
	
	using Details;
	using UI.Framework.Eka.NativeStructs;
	
	[NativeStructInfo( Id = 3554467617u )]
	public partial class LicenseInfoForVpnResult : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Builds the wrapper on a holder using this type's own record id.
		/// </summary>
		internal LicenseInfoForVpnResult( IStructHolder holder )
			: base( holder, /*id=*/ 3554467617u )
		{}
	
		/// <summary>
		/// Builds the wrapper on an existing pointer, with owner as the holder argument.
		/// </summary>
		internal unsafe LicenseInfoForVpnResult( IStructHolder owner, void * pointer )
			: base( owner, pointer, /*id=*/ 3554467617u )
		{}
	
		protected unsafe LicenseInfoForVpnResult( IStructHolder owner, void * pointer, uint id )
			: base( owner, pointer, id )
		{}
	
		protected LicenseInfoForVpnResult( IStructHolder holder, uint id )
			: base( holder, id )
		{}

		internal unsafe ucp.licensing.LicenseInfoForVpnResult * v()
		{
			return ( ucp.licensing.LicenseInfoForVpnResult * ) m_holder.GetValue();
		}
		
#nullable enable
		public unsafe Option<LicenseObjectInfo> LicenseObjectInfo
		{
			get
			{
				Option<LicenseObjectInfo> __result;
				// The empty check comes first, so the native value is read and converted only when
				// the optional holds one.
				if ( EkaLib.IsOptionalLicenseObjectInfoEmpty( ( eka.optional_license_object_info * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 4 ) ) ) )
				{
					__result = Option.None<LicenseObjectInfo>();
				}
				else
				{
					// Each read builds a new LicenseObjectInfo through ToLicenseObjectInfo, so two
					// reads give separate objects.
					__result = Option.Some<LicenseObjectInfo>( EkaLib.ToLicenseObjectInfo( EkaLib.GetOptionalLicenseObjectInfoValue( ( eka.optional_license_object_info * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 4 ) ) ) ) );
				}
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
			
			LicenseInfoForVpnResult other = obj as LicenseInfoForVpnResult;
			if ( other == null )
			{
				return false;
			}
			
			bool result = false;
			{
				// If the states differ, no LicenseObjectInfo is built for either side.
				if ( ( LicenseState == other.LicenseState ) )
				{
					Option<LicenseObjectInfo> left = LicenseObjectInfo;
					{
						Option<LicenseObjectInfo> right = other.LicenseObjectInfo;
						// Relies on the Option type's own Equals for the two values, which may in
						// turn use LicenseObjectInfo.Equals.
						if ( left.Equals( right ) )
						{
							result = true;
						}
					}
				}
			}
			
			GC.KeepAlive( this );
			GC.KeepAlive( obj );
			// Keeps the other wrapper alive until its optional has been converted.
			return result;
		}
	}
}
