/*
 * Gives a read-only view of a native contact record with four strings, at offsets 0, 32, 64 and
 * 100. Each string is copied into a new managed string on every read. Equals also compares
 * PartnerType, and it checks the fields in a fixed order with early exits.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	using System;
	
	using Details;
	using UI.Framework.Eka.NativeStructs;
	
	[NativeStructInfo( Id = 3575064438u )]
	public partial class PremiumServicesContact : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Builds the wrapper on a holder using this type's own record id.
		/// </summary>
		internal PremiumServicesContact( IStructHolder holder )
			: base( holder, /*id=*/ 3575064438u )
		{}
	
		/// <summary>
		/// Builds the wrapper on an existing pointer, with owner as the holder argument.
		/// </summary>
		internal unsafe PremiumServicesContact( IStructHolder owner, void * pointer )
			: base( owner, pointer, /*id=*/ 3575064438u )
		{}
	
		protected unsafe PremiumServicesContact( IStructHolder owner, void * pointer, uint id )
			: base( owner, pointer, id )
		{}
	
		protected PremiumServicesContact( IStructHolder holder, uint id )
			: base( holder, id )
		{}

		/// <summary>
		/// Gives a typed pointer into the holder's memory, valid only while the holder keeps it.
		/// </summary>
		internal unsafe ucp.licensing.PremiumServicesContact * v()
		{
			return ( ucp.licensing.PremiumServicesContact * ) m_holder.GetValue();
		}
		
		public unsafe string SupportCountryCode
		{
			get
			{
				// Reads the first string, at offset 0, and returns a managed copy.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) m_holder.GetValue() ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe string DaldarioSupportPhoneNumber
		{
			get
			{
				// The string at offset 32 comes straight after the first one.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 32 ) ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe string DaldarioSupportChatUrl
		{
			get
			{
				// The string at offset 64 is the third in the record.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 64 ) ) ) );
				GC.KeepAlive( this );
				GC.KeepAlive( this );
				return __result;
			}
		}
		
		public unsafe string PartnerPhoneNumber
		{
			get
			{
				// This string starts at 100 rather than 96, so the record keeps other data between
				// the chat URL and this field.
				string __result = new string( EkaLib.GetStringChars( ( eka.types.string_t * ) ( ( ( global::System.IntPtr ) m_holder.GetValue() + 100 ) ) ) );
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
			
			PremiumServicesContact other = obj as PremiumServicesContact;
			if ( other == null )
			{
				return false;
			}
			
			bool result = false;
			{
				string left = SupportCountryCode;
				{
					string right = other.SupportCountryCode;
					// If the country codes differ, none of the later strings are read.
					if ( left == right )
					{
						string left1 = DaldarioSupportPhoneNumber;
						{
							string right1 = other.DaldarioSupportPhoneNumber;
							if ( left1 == right1 )
							{
								string left2 = DaldarioSupportChatUrl;
								{
									string right2 = other.DaldarioSupportChatUrl;
									// The single & evaluates both sides, so PartnerType is read
									// even when the chat URLs differ.
									if ( ( left2 == right2 ) & ( PartnerType == other.PartnerType ) )
									{
										string left3 = PartnerPhoneNumber;
										{
											string right3 = other.PartnerPhoneNumber;
											if ( ( left3 == right3 ) )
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
			
			GC.KeepAlive( this );
			GC.KeepAlive( obj );
			// Keeps the other wrapper alive until its strings have been copied out.
			return result;
		}
	}
}
