namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kis {

[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id=954458120 )]
public partial class EnableVpnStubInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{

	/// <summary>

	/// Copying constructor.

	/// Allocates unmanaged memory using Eka and copies specific native struct into it.

	/// Current .Net object shares native memory with param.

	/// </summary>

	internal EnableVpnStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder ) : base( holder, 954458120 )
	{
	}

	/// <summary>

	/// Initializes instance of C# object from bl_mock::kis::enable_vpn_stub_info.

	/// Used to initialize members of other native struct objects.

	/// </summary>

	/// <param name="owner">The Owner.</param>

	/// <param name="pointer">Pointer to a struct (exact or derived).</param>

	internal unsafe EnableVpnStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer ) : base( owner, pointer, 954458120 )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected unsafe EnableVpnStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id ) : base( owner, pointer, id )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected EnableVpnStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id ) : base( holder, id )
	{
	}

	/// <summary>

	/// Returns the pointer.

 	/// Used for internal purposes. Cast to IntPtr before passing to eka functions.

	/// </summary>

	internal unsafe global::bl_mock.kis.EnableVpnStubInfo* v()
	{
		// Reinterprets the holder's memory. The record must outlive any use of this pointer.
		return ( global::bl_mock.kis.EnableVpnStubInfo* ) m_holder.GetValue();
	}

	/// <summary>

	/// Gets the url member.

	/// </summary>

	public unsafe string Url
	{
		get
		{
			// url is the first 32-byte string slot, at offset 0.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( m_holder.GetValue() ) );
			// Keeps the wrapper reachable until the string copy has finished.
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the enable_vpn_action member.

	/// </summary>

	public unsafe string EnableVpnAction
	{
		get
		{
			// Second string slot, at 1 × 32 = 32.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 32 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the enable_vpn_and_save_action member.

	/// </summary>

	public unsafe string EnableVpnAndSaveAction
	{
		get
		{
			// Third string slot, at 2 × 32 = 64.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 64 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the ignore_action member.

	/// </summary>

	public unsafe string IgnoreAction
	{
		get
		{
			// Fourth string slot, at 3 × 32 = 96.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 96 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the ignore_and_save_action member.

	/// </summary>

	public unsafe string IgnoreAndSaveAction
	{
		get
		{
			// Fifth string slot, at 4 × 32 = 128.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 128 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the settings_action member.

	/// </summary>

	public unsafe string SettingsAction
	{
		get
		{
			// Sixth string slot, at 5 × 32 = 160.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 160 ) );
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
			// Seventh string slot, at 6 × 32 = 192. It ends at byte 224.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 192 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets or sets the is_unlimited_license member.

	/// </summary>

	public unsafe bool IsUnlimitedLicense
	{
		[ return : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		get
		{
			// The flag byte sits at 228, four bytes past the end of the last string slot at 224.
			// It does not follow directly after the strings, so this offset cannot be derived by
			// counting string slots alone.
			var tmp = *( bool* )( (byte*)m_holder.GetValue() + 228 );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		// The write changes the shared native record for every wrapper over the same holder.
		[ param : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		set
		{
			*( bool* )( (byte*)m_holder.GetValue() + 228 ) = value;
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
		// The cast also admits subclasses.
		var v = obj as global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.EnableVpnStubInfo;
		if ( v == null )
		{
			return false;
		}
		var ret = false;
		// Every listed member must match, and string comparisons are by value. Evaluation stops at
		// the first mismatch.
		if ( 
			Url == v.Url  &&
			EnableVpnAction == v.EnableVpnAction  &&
			EnableVpnAndSaveAction == v.EnableVpnAndSaveAction  &&
			IgnoreAction == v.IgnoreAction  &&
			IgnoreAndSaveAction == v.IgnoreAndSaveAction  &&
			SettingsAction == v.SettingsAction  &&
			Region == v.Region  &&
			SiteCategory == v.SiteCategory  &&
			IsUnlimitedLicense == v.IsUnlimitedLicense 
			)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
		// Keeps both wrappers alive until all native-backed reads in the comparison are done.
		global::System.GC.KeepAlive( this );
		global::System.GC.KeepAlive( obj );
		return ret;
	}
}
}
