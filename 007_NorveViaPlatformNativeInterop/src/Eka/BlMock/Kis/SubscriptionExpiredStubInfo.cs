namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kis {

/// <summary>
/// Wrapper over a record with five 32-byte string slots at offsets 0, 32, 64, 96 and 128, followed
/// by a one-byte flag at 160. The attribute id must stay identical to the id the constructors pass
/// to the base.
/// </summary>
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id=943382797 )]
public class SubscriptionExpiredStubInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{

	/// <summary>

	/// Copying constructor.

	/// Allocates unmanaged memory using Eka and copies specific native struct into it.

	/// Current .Net object shares native memory with param.

	/// </summary>

	internal SubscriptionExpiredStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder ) : base( holder, 943382797 )
	{
	}

	/// <summary>

	/// Initializes instance of C# object from bl_mock::kis::subscription_expired_stub_info.

	/// Used to initialize members of other native struct objects.

	/// </summary>

	/// <param name="owner">The Owner.</param>

	/// <param name="pointer">Pointer to a struct (exact or derived).</param>

	internal unsafe SubscriptionExpiredStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer ) : base( owner, pointer, 943382797 )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected unsafe SubscriptionExpiredStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id ) : base( owner, pointer, id )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected SubscriptionExpiredStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id ) : base( holder, id )
	{
	}

	/// <summary>

	/// Returns the pointer.

 	/// Used for internal purposes. Cast to IntPtr before passing to eka functions.

	/// </summary>

	internal unsafe global::bl_mock.kis.SubscriptionExpiredStubInfo* v()
	{
		// This is a reinterpretation of memory owned by the holder. It stays valid only while a
		// wrapper sharing that holder is alive.
		return ( global::bl_mock.kis.SubscriptionExpiredStubInfo* ) m_holder.GetValue();
	}

	/// <summary>

	/// Gets the url member.

	/// </summary>

	public unsafe string Url
	{
		get
		{
			// url occupies the first slot, at offset 0.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( m_holder.GetValue() ) );
			// Prevents the wrapper from being collected before the native string has been copied
			// out.
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the buy_traffic_action_url member.

	/// </summary>

	public unsafe string BuyTrafficActionUrl
	{
		get
		{
			// Second slot: 1 × 32 bytes.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 32 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the ignore_action_url member.

	/// </summary>

	public unsafe string IgnoreActionUrl
	{
		get
		{
			// Third slot: 2 × 32 = 64.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 64 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the settings_action_url member.

	/// </summary>

	public unsafe string SettingsActionUrl
	{
		get
		{
			// Fourth slot: 3 × 32 = 96.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 96 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the region member.

	/// </summary>

	public unsafe string Region
	{
		get
		{
			// Fifth slot: 4 × 32 = 128.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 128 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets or sets the open_buy_in_new_tab member.

	/// </summary>

	public unsafe bool OpenBuyInNewTab
	{
		[ return : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		get
		{
			// The flag byte comes right after the five string slots (5 × 32 = 160). If a string
			// field is added or removed before it, this offset shifts.
			var tmp = *( bool* )( (byte*)m_holder.GetValue() + 160 );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		// The write goes into the shared native record and is not copied, so other wrappers over
		// the same holder observe it.
		[ param : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		set
		{
			*( bool* )( (byte*)m_holder.GetValue() + 160 ) = value;
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
		}
	}

	/// <summary>

	/// Equality operator.

	/// </summary>

	[ return : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
	public override bool Equals( object obj )
	{
		// Null never compares equal.
		if ( obj == null )
		{
			return false;
		}
		// The cast accepts this type and its subclasses, and compares only the fields listed
		// below.
		var v = obj as global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.SubscriptionExpiredStubInfo;
		if ( v == null )
		{
			return false;
		}
		var ret = false;
		// All six fields must match. Strings use value equality, with null equal to null. The
		// chain short-circuits on the first difference.
		if ( 
			Url == v.Url  &&
			BuyTrafficActionUrl == v.BuyTrafficActionUrl  &&
			IgnoreActionUrl == v.IgnoreActionUrl  &&
			SettingsActionUrl == v.SettingsActionUrl  &&
			Region == v.Region  &&
			OpenBuyInNewTab == v.OpenBuyInNewTab 
			)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
		// Both objects must stay reachable until the native-backed reads above are done.
		global::System.GC.KeepAlive( this );
		global::System.GC.KeepAlive( obj );
		return ret;
	}
}
}
