namespace NorveVia.Platform.NativeInterop.Eka.Ucp {

/// <summary>

/// Credentials for login operation in some parts of UCP.

/// </summary>

[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id=1314828133 )]
public class Credentials : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{

	/// <summary>

	/// Copying constructor.

	/// Allocates unmanaged memory using Eka and copies specific native struct into it.

	/// Current .Net object shares native memory with param.

	/// </summary>

	/// <summary>

	/// Allocates an empty ucp::credentials for the caller to fill.

	/// </summary>

	public Credentials() : this( global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create( 1314828133u ) )
	{
	}

	internal Credentials( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder ) : base( holder, 1314828133 )
	{
	}

	/// <summary>

	/// Initializes instance of C# object from ucp::credentials.

	/// Used to initialize members of other native struct objects.

	/// </summary>

	/// <param name="owner">The Owner.</param>

	/// <param name="pointer">Pointer to a struct (exact or derived).</param>

	internal unsafe Credentials( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer ) : base( owner, pointer, 1314828133 )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected unsafe Credentials( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id ) : base( owner, pointer, id )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected Credentials( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id ) : base( holder, id )
	{
	}

	/// <summary>

	/// Returns the pointer.

 	/// Used for internal purposes. Cast to IntPtr before passing to eka functions.

	/// </summary>

	internal unsafe global::ucp.Credentials* v()
	{
		// This is a view of the holder's memory, not a copy.
		return ( global::ucp.Credentials* ) m_holder.GetValue();
	}

	/// <summary>

	/// The user name.

	/// </summary>

	public unsafe string UserName
	{
		get
		{
			// These fields are read as StringValue, not WideString as in the notice records. They
			// go through the helper for that type, which returns a managed copy.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.Ucp.PInvoke.Helper.EnumHelper.GetWString( ( global::eka.types.StringValue* )( m_holder.GetValue() ) );
			// Keeps the wrapper alive until the copy out of native memory has completed.
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		set
		{
			global::Module1.WriteNativeText( ( global::NativeLayouts.types.NativeTextBuffer* )( m_holder.GetValue() ), value );
			global::System.GC.KeepAlive( this );
		}
	}

	/// <summary>

	/// The password.

	/// </summary>

	public unsafe string Password
	{
		get
		{
			// password is the second 32-byte slot, at offset 32.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.Ucp.PInvoke.Helper.EnumHelper.GetWString( ( global::eka.types.StringValue* )( (byte*)m_holder.GetValue() + 32 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		set
		{
			global::Module1.WriteNativeText( ( global::NativeLayouts.types.NativeTextBuffer* )( (byte*)m_holder.GetValue() + 32 ), value );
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
		// Derived wrappers are accepted by the cast.
		var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Ucp.Credentials;
		if ( v == null )
		{
			return false;
		}
		var ret = false;
		// Both the user name and the password must match by value. The password is only read if
		// the user names are equal.
		if ( 
			UserName == v.UserName  &&
			Password == v.Password 
			)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
		// Keeps both wrappers reachable until the native reads are finished.
		global::System.GC.KeepAlive( this );
		global::System.GC.KeepAlive( obj );
		return ret;
	}
}
}
