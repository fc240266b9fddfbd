/*
 * Wraps a native record holding one string at offset 0, read-only and copied into a managed string
 * on each read. Equals compares that string by content.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	using System;
	
	using Details;
	using UI.Framework.Eka.NativeStructs;
	
	[NativeStructInfo( Id = 2128235654u )]
	public class PremiumServicesContactsRequestParams : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Builds the wrapper on a holder using this type's own record id.
		/// </summary>
		internal PremiumServicesContactsRequestParams( IStructHolder holder )
			: base( holder, /*id=*/ 2128235654u )
		{}
	
		/// <summary>
		/// Builds the wrapper on an existing pointer, with owner as the holder argument.
		/// </summary>
		internal unsafe PremiumServicesContactsRequestParams( IStructHolder owner, void * pointer )
			: base( owner, pointer, /*id=*/ 2128235654u )
		{}
	
		protected unsafe PremiumServicesContactsRequestParams( IStructHolder owner, void * pointer, uint id )
			: base( owner, pointer, id )
		{}
	
		protected PremiumServicesContactsRequestParams( IStructHolder holder, uint id )
			: base( holder, id )
		{}

		internal unsafe ucp.licensing.PremiumServicesContactsRequestParams * v()
		{
			return ( ucp.licensing.PremiumServicesContactsRequestParams * ) m_holder.GetValue();
		}
		
		public unsafe string ActivationLicenseId
		{
			get
			{
				// The id is exposed as a string copied from native memory, not as a Guid.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) m_holder.GetValue() ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Equals( object obj )
		{
			if ( obj == null )
			{
				return false;
			}
			
			PremiumServicesContactsRequestParams other = obj as PremiumServicesContactsRequestParams;
			if ( other == null )
			{
				return false;
			}
			
			bool result;
			{
				string left = ActivationLicenseId;
				{
					string right = other.ActivationLicenseId;
					// Content comparison: two records carrying the same id text are equal.
					result = ( left == right );
				}
			}
			
			GC.KeepAlive( this );
			GC.KeepAlive( obj );
			// Keeps the other wrapper alive until its string has been read.
			return result;
		}
	}
}
