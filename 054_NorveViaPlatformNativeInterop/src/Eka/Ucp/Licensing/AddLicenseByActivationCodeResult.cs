/*
 * Gives a read-only managed view of a native record that holds a guid and two strings. LicenseId
 * is converted from the native guid at offset 0, and the strings are read from offsets 16 and 48.
 * Each string is copied into a new managed string on every read. No setters exist, so the values
 * come only from memory the holder already carries. Equals checks the fields in order and stops at
 * the first mismatch.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	using System;
	
	using Details;
	using UI.Framework.Eka.NativeStructs;
	
	[NativeStructInfo( Id = 1843733632u )]
	public class AddLicenseByActivationCodeResult : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Builds the wrapper on a holder using this type's own record id.
		/// </summary>
		internal AddLicenseByActivationCodeResult( IStructHolder holder )
			: base( holder, /*id=*/ 1843733632u )
		{}
	
		/// <summary>
		/// Builds the wrapper on an existing pointer, with owner as the holder argument.
		/// </summary>
		internal unsafe AddLicenseByActivationCodeResult( IStructHolder owner, void * pointer )
			: base( owner, pointer, /*id=*/ 1843733632u )
		{}
	
		protected unsafe AddLicenseByActivationCodeResult( IStructHolder owner, void * pointer, uint id )
			: base( owner, pointer, id )
		{}
	
		protected AddLicenseByActivationCodeResult( IStructHolder holder, uint id )
			: base( holder, id )
		{}

		internal unsafe ucp.licensing.AddLicenseByActivationCodeResult * v()
		{
			return ( ucp.licensing.AddLicenseByActivationCodeResult * ) m_holder.GetValue();
		}
		
		public unsafe Guid LicenseId
		{
			get
			{
				// ToGuid converts the native guid at offset 0; the next field starts at 16, the
				// size of a Guid.
				Guid __result = EkaLib.ToGuid( ( eka.guid_t * ) m_holder.GetValue() );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe string BrinenoProductId
		{
			get
			{
				// The product id is a native string here, and the copy gives a managed string that
				// does not track later native changes.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 16 ) ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe string Binding
		{
			get
			{
				// Binding starts 32 bytes after the product id string, the same spacing that
				// separates string fields in the other records.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 48 ) ) ) );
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
			
			AddLicenseByActivationCodeResult other = obj as AddLicenseByActivationCodeResult;
			if ( other == null )
			{
				return false;
			}
			
			bool result = false;
			{
				Guid left = LicenseId;
				{
					Guid right = other.LicenseId;
					// If the ids differ, neither string is read and result stays false; the same
					// early stop applies at each nested level.
					if ( left == right )
					{
						string left1 = BrinenoProductId;
						{
							string right1 = other.BrinenoProductId;
							if ( ( left1 == right1 ) )
							{
								string left2 = Binding;
								{
									string right2 = other.Binding;
									if ( ( left2 == right2 ) )
									{
										result = true;
									}
								}
							}
						}
					}
				}
			}
			
			// Keeps the other wrapper alive until all of its native reads are done.
			GC.KeepAlive( this );
			GC.KeepAlive( obj );
			return result;
		}
	}
}
