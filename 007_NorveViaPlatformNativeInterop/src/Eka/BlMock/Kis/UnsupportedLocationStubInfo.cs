namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kis {

/// <summary>
/// Wrapper over a record with four 32-byte string slots at 0, 32, 64 and 96, and no flag field.
/// Keep the attribute id and the constructor ids in step.
/// </summary>
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id=2861267695 )]
public class UnsupportedLocationStubInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{

	/// <summary>

	/// Copying constructor.

	/// Allocates unmanaged memory using Eka and copies specific native struct into it.

	/// Current .Net object shares native memory with param.

	/// </summary>

	internal UnsupportedLocationStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder ) : base( holder, 2861267695 )
	{
	}

	/// <summary>

	/// Initializes instance of C# object from bl_mock::kis::unsupported_location_stub_info.

	/// Used to initialize members of other native struct objects.

	/// </summary>

	/// <param name="owner">The Owner.</param>

	/// <param name="pointer">Pointer to a struct (exact or derived).</param>

	internal unsafe UnsupportedLocationStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer ) : base( owner, pointer, 2861267695 )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected unsafe UnsupportedLocationStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id ) : base( owner, pointer, id )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected UnsupportedLocationStubInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id ) : base( holder, id )
	{
	}

	/// <summary>

	/// Returns the pointer.

 	/// Used for internal purposes. Cast to IntPtr before passing to eka functions.

	/// </summary>

	internal unsafe global::bl_mock.kis.UnsupportedLocationStubInfo* v()
	{
		// The pointer belongs to the holder and is valid only as long as a wrapper sharing it is
		// alive.
		return ( global::bl_mock.kis.UnsupportedLocationStubInfo* ) m_holder.GetValue();
	}

	/// <summary>

	/// Gets the url member.

	/// </summary>

	public unsafe string Url
	{
		get
		{
			// url is at offset 0.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( m_holder.GetValue() ) );
			// Holds the wrapper alive until the helper has copied the native string into a managed
			// one.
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
			// In this record ignore_action_url is the second slot (offset 32), not the third as in
			// the other notices.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 32 ) );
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
			// settings_action_url is the third slot: 2 × 32 = 64.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 64 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the country member.

	/// </summary>

	public unsafe string Country
	{
		get
		{
			// country is the last slot: 3 × 32 = 96.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 96 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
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
		// Derived wrappers pass the cast and are compared on these four fields only.
		var v = obj as global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.UnsupportedLocationStubInfo;
		if ( v == null )
		{
			return false;
		}
		var ret = false;
		// Value comparison of all four strings, with null equal to null. It stops at the first
		// difference.
		if ( 
			Url == v.Url  &&
			IgnoreActionUrl == v.IgnoreActionUrl  &&
			SettingsActionUrl == v.SettingsActionUrl  &&
			Country == v.Country 
			)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
		// Keeps both wrappers reachable through all of the native reads.
		global::System.GC.KeepAlive( this );
		global::System.GC.KeepAlive( obj );
		return ret;
	}
}
}
