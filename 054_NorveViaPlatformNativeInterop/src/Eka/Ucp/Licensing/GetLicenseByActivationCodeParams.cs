/*
 * Wraps a native record holding a single activation-code string at offset 0, which can be read and
 * written in place through the holder. The setter writes through the holder and the getter copies
 * the characters into a managed string. Equals compares the code by content.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	using System;
	
	using Details;
	using UI.Framework.Eka.NativeStructs;
	
	[NativeStructInfo( Id = 3322226828u )]
	public class GetLicenseByActivationCodeParams : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// A new native record, filled through the setter (as AddLicenseByActivationCodeParams is).
		/// </summary>
		public GetLicenseByActivationCodeParams()
		{}
	
		/// <summary>
		/// Builds the wrapper on a holder using this type's own record id.
		/// </summary>
		internal GetLicenseByActivationCodeParams( IStructHolder holder )
			: base( holder, /*id=*/ 3322226828u )
		{}
	
		/// <summary>
		/// Builds the wrapper on an existing pointer, with owner as the holder argument.
		/// </summary>
		internal unsafe GetLicenseByActivationCodeParams( IStructHolder owner, void * pointer )
			: base( owner, pointer, /*id=*/ 3322226828u )
		{}
	
		protected unsafe GetLicenseByActivationCodeParams( IStructHolder owner, void * pointer, uint id )
			: base( owner, pointer, id )
		{}
	
		protected GetLicenseByActivationCodeParams( IStructHolder holder, uint id )
			: base( holder, id )
		{}

		/// <summary>
		/// Gives a typed pointer into the holder's memory, valid only while the holder keeps it.
		/// </summary>
		internal unsafe ucp.licensing.GetLicenseByActivationCodeParams * v()
		{
			return ( ucp.licensing.GetLicenseByActivationCodeParams * ) m_holder.GetValue();
		}
		
		public unsafe string ActivationCode
		{
			get
			{
				// Each read makes a new managed copy, so two reads of an unchanged record give
				// equal but distinct strings.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) m_holder.GetValue() ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
			// Uses the same holder call and arguments as the activation-code setter in
			// AddLicenseByActivationCodeParams, so both records store the code the same way.
			set { m_holder.SetString( value, 0, 32 ); GC.KeepAlive( this ); }
		}
		
		[return: MarshalAs( UnmanagedType.U1 )]
		public override bool Equals( object obj )
		{
			if ( obj == null )
			{
				return false;
			}
			
			GetLicenseByActivationCodeParams other = obj as GetLicenseByActivationCodeParams;
			if ( other == null )
			{
				return false;
			}
			
			bool result;
			{
				string left = ActivationCode;
				{
					string right = other.ActivationCode;
					// string == compares characters, so two records with the same code are equal
					// whatever their native addresses.
					result = ( left == right );
				}
			}
			
			GC.KeepAlive( this );
			// Keeps the other wrapper alive until its code has been copied out.
			GC.KeepAlive( obj );
			return result;
		}
	}
}
