/*
 * Gives a read-only view of a native record with a string at offset 0 and an optional string at
 * offset 32. The optional is returned as an Option, which is None when it is empty and otherwise
 * Some with a managed copy of the text. The public parameterless constructor builds an empty
 * instance. Equals compares the binding, then the Option.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	using System;
	
	using Details;
	using UI.Core;
	using UI.Framework.Eka.Optional;
	using UI.Framework.Eka.NativeStructs;
	
	[NativeStructInfo( Id = 2528400925u )]
	public class UserLicenseSignedBindingResult : EkaStruct, IUnknownStruct
	{
		// An empty result, for the requester proxy (part 010) that reports a failed retry to its caller.
		public UserLicenseSignedBindingResult()
		{}

		/// <summary>
		/// Builds the wrapper on a holder using this type's own record id.
		/// </summary>
		internal UserLicenseSignedBindingResult( IStructHolder holder )
			: base( holder, /*id=*/ 2528400925u )
		{}
	
		/// <summary>
		/// Builds the wrapper on an existing pointer, with owner as the holder argument.
		/// </summary>
		internal unsafe UserLicenseSignedBindingResult( IStructHolder owner, void * pointer )
			: base( owner, pointer, /*id=*/ 2528400925u )
		{}
	
		protected unsafe UserLicenseSignedBindingResult( IStructHolder owner, void * pointer, uint id )
			: base( owner, pointer, id )
		{}
	
		protected UserLicenseSignedBindingResult( IStructHolder holder, uint id )
			: base( holder, id )
		{}

		/// <summary>
		/// Gives a typed pointer into the holder's memory, valid only while the holder keeps it.
		/// </summary>
		internal unsafe ucp.licensing.UserLicenseSignedBindingResult * v()
		{
			return ( ucp.licensing.UserLicenseSignedBindingResult * ) m_holder.GetValue();
		}
		
		public unsafe string Binding
		{
			get
			{
				// Copies the binding string at offset 0 into a new managed string.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) m_holder.GetValue() ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe Option<string> LicenseOwnerMaskedEmail
		{
			get
			{
				Option<string> __result;
				// The empty check comes first, so the optional's value is read only when one is
				// present.
				if ( EkaLib.IsOptionalStringEmpty( ( eka.optional_string * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 32 ) ) ) )
				{
					__result = Option.None<string>();
				}
				else
				{
					// The value is unwrapped from the optional, then its characters are copied
					// into a managed string.
					__result = Option.Some<string>( new string( EkaLib.GetStringChars( EkaLib.GetOptionalStringValue( ( eka.optional_string * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 32 ) ) ) ) ) );
				}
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
			
			UserLicenseSignedBindingResult other = obj as UserLicenseSignedBindingResult;
			if ( other == null )
			{
				return false;
			}
			
			bool result = false;
			{
				string left = Binding;
				{
					string right = other.Binding;
					// If the bindings differ, the optional e-mail is never read.
					if ( left == right )
					{
						Option<string> left1 = LicenseOwnerMaskedEmail;
						Option<string> right1 = other.LicenseOwnerMaskedEmail;
						// Relies on the Option type's own Equals to compare None and Some values.
						if ( left1.Equals( right1 ) )
						{
							result = true;
						}
					}
				}
			}
			
			GC.KeepAlive( this );
			GC.KeepAlive( obj );
			// Keeps the other wrapper alive until both of its fields have been read.
			return result;
		}
	}
}
