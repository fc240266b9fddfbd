namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kis {

/// <summary>
/// Wrapper over one native record whose fields sit at fixed byte offsets from the holder's value
/// pointer. Three 32-byte string slots start at 0, 32 and 64, and a one-byte flag follows at 96.
/// The id in the attribute must match the id passed to every base constructor below.
/// </summary>
[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id=3152967714 )]
public class TrafficLimitExceededStub : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{

	/// <summary>

	/// Copying constructor.

	/// Allocates unmanaged memory using Eka and copies specific native struct into it.

	/// Current .Net object shares native memory with param.

	/// </summary>

	internal TrafficLimitExceededStub( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder ) : base( holder, 3152967714 )
	{
	}

	/// <summary>

	/// Initializes instance of C# object from bl_mock::kis::traffic_limit_stub.

	/// Used to initialize members of other native struct objects.

	/// </summary>

	/// <param name="owner">The Owner.</param>

	/// <param name="pointer">Pointer to a struct (exact or derived).</param>

	internal unsafe TrafficLimitExceededStub( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer ) : base( owner, pointer, 3152967714 )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected unsafe TrafficLimitExceededStub( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id ) : base( owner, pointer, id )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected TrafficLimitExceededStub( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id ) : base( holder, id )
	{
	}

	/// <summary>

	/// Returns the pointer.

 	/// Used for internal purposes. Cast to IntPtr before passing to eka functions.

	/// </summary>

	internal unsafe global::bl_mock.kis.TrafficLimitExceededStub* v()
	{
		// The cast only reinterprets the holder's pointer. The native memory belongs to the
		// holder, so the pointer is valid only while this wrapper, or another one sharing the
		// holder, is alive.
		return ( global::bl_mock.kis.TrafficLimitExceededStub* ) m_holder.GetValue();
	}

	/// <summary>

	/// Gets the url member.

	/// </summary>

	public unsafe string Url
	{
		get
		{
			// The url string starts at offset 0, so the raw value pointer is used unchanged. The
			// helper builds a managed string, so the returned value does not depend on native
			// memory after this call.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( m_holder.GetValue() ) );
			// Keeps the wrapper reachable until the native read above has finished, so the
			// holder's memory cannot be released in the middle of the read.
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
			// Offset 32 is the second 32-byte string slot, directly after url at 0.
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
			// Offset 64 is the third string slot: 2 × 32 bytes past the start.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 64 ) );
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
			// The flag is read as a single byte at 96, right after the three string slots (3 × 32
			// = 96).
			var tmp = *( bool* )( (byte*)m_holder.GetValue() + 96 );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		// The setter writes straight into the shared native memory, so every wrapper over the same
		// holder sees the new value.
		[ param : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		set
		{
			*( bool* )( (byte*)m_holder.GetValue() + 96 ) = value;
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
		// A null argument is never equal to an existing instance.
		if ( obj == null )
		{
			return false;
		}
		// The `as` cast also accepts derived wrappers, so a subclass instance is compared on these
		// four fields only.
		var v = obj as global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.TrafficLimitExceededStub;
		if ( v == null )
		{
			return false;
		}
		var ret = false;
		// Strings are compared by value with ==, so two null strings are equal. Each property read
		// goes back to native memory, and the && chain stops at the first mismatch.
		if ( 
			Url == v.Url  &&
			BuyTrafficActionUrl == v.BuyTrafficActionUrl  &&
			IgnoreActionUrl == v.IgnoreActionUrl  &&
			OpenBuyInNewTab == v.OpenBuyInNewTab 
			)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
		// Keeps both wrappers reachable until every native read in the comparison has completed.
		global::System.GC.KeepAlive( this );
		global::System.GC.KeepAlive( obj );
		return ret;
	}
}
}
