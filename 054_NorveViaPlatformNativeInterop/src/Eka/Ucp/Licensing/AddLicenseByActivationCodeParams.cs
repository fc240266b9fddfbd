/*
 * Wraps one native record of two fields as a managed object, and each property reads or writes
 * that record in place through the memory the holder returns from GetValue. The activation code is
 * a native string at offset 0, and the online-service flag is a single byte at offset 32. Nothing
 * is cached, so every property access touches native memory. Each accessor then calls GC.KeepAlive
 * so the wrapper stays reachable until that access is done. Equals compares both fields by value.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	using System;
	
	using Details;
	using UI.Framework.Eka.NativeStructs;
	
	[NativeStructInfo( Id = 4047629152u )]
	public class AddLicenseByActivationCodeParams : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// A new native record, filled through the setters (as the activation-code licence reference does).
		/// </summary>
		public AddLicenseByActivationCodeParams()
		{}
	
		/// <summary>
		/// Builds the wrapper on a holder using this type's own record id; the protected overloads
		/// below let a derived type supply its own id instead.
		/// </summary>
		internal AddLicenseByActivationCodeParams( IStructHolder holder )
			: base( holder, /*id=*/ 4047629152u )
		{}
	
		/// <summary>
		/// Builds the wrapper on an existing pointer, with owner as the holder argument, rather
		/// than on a holder alone.
		/// </summary>
		internal unsafe AddLicenseByActivationCodeParams( IStructHolder owner, void * pointer )
			: base( owner, pointer, /*id=*/ 4047629152u )
		{}
	
		protected unsafe AddLicenseByActivationCodeParams( IStructHolder owner, void * pointer, uint id )
			: base( owner, pointer, id )
		{}
	
		protected AddLicenseByActivationCodeParams( IStructHolder holder, uint id )
			: base( holder, id )
		{}

		/// <summary>
		/// Gives a typed pointer to the same memory the properties use, so it is only meaningful
		/// while the holder still holds that memory.
		/// </summary>
		internal unsafe ucp.licensing.AddLicenseByActivationCodeParams * v()
		{
			return ( ucp.licensing.AddLicenseByActivationCodeParams * ) m_holder.GetValue();
		}
		
		public unsafe string ActivationCode
		{
			get
			{
				// new string copies the native characters, so the returned code does not change if
				// the record is rewritten later.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) m_holder.GetValue() ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
			// Writes through the holder rather than through a raw pointer, with 0 as the same
			// start the getter reads and 32 as the offset where the flag begins.
			set { m_holder.SetString( value, 0, 32 ); GC.KeepAlive( this ); }
		}
		
		public unsafe bool IsOnlineServiceActivationCode
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get
			{
				// Any nonzero byte reads as true, so a stored 2 still gives true; the setter
				// writes through a bool pointer at the same offset.
				bool __result = *( byte * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 32 ) ) != 0;
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
			
			[param: MarshalAs( UnmanagedType.U1 )]
			set
			{
				*( bool * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 32 ) ) = value;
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
			
			AddLicenseByActivationCodeParams other = obj as AddLicenseByActivationCodeParams;
			if ( other == null )
			{
				return false;
			}
			
			bool result;
			{
				string left = ActivationCode;
				{
					string right = other.ActivationCode;
					// The single & evaluates both sides, so the flags are read even when the codes
					// already differ; string == compares contents, not references.
					if ( ( left == right ) & ( IsOnlineServiceActivationCode == other.IsOnlineServiceActivationCode ) )
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
			}
			
			GC.KeepAlive( this );
			// Keeps the other wrapper reachable until its fields have been read.
			GC.KeepAlive( obj );
			return result;
		}
	}
}
