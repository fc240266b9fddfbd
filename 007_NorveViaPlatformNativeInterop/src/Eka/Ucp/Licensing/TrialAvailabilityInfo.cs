namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {

/// <summary>

/// Information about availability of the new trial for other products.

/// </summary>

[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id=1796780722 )]
public class TrialAvailabilityInfo : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{

	/// <summary>

	/// Copying constructor.

	/// Allocates unmanaged memory using Eka and copies specific native struct into it.

	/// Current .Net object shares native memory with param.

	/// </summary>

	internal TrialAvailabilityInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder ) : base( holder, 1796780722 )
	{
	}

	/// <summary>

	/// Initializes instance of C# object from ucp::licensing::trial_availability_info.

	/// Used to initialize members of other native struct objects.

	/// </summary>

	/// <param name="owner">The Owner.</param>

	/// <param name="pointer">Pointer to a struct (exact or derived).</param>

	internal unsafe TrialAvailabilityInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer ) : base( owner, pointer, 1796780722 )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected unsafe TrialAvailabilityInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id ) : base( owner, pointer, id )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected TrialAvailabilityInfo( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id ) : base( holder, id )
	{
	}

	/// <summary>

	/// Returns the pointer.

 	/// Used for internal purposes. Cast to IntPtr before passing to eka functions.

	/// </summary>

	internal unsafe global::ucp.licensing.TrialAvailabilityInfo* v()
	{
		// The pointer may also point into a larger record. RequestResult builds this wrapper over
		// its own memory at offset 0.
		return ( global::ucp.licensing.TrialAvailabilityInfo* ) m_holder.GetValue();
	}

	/// <summary>

	/// Gets or sets the family member.

	/// </summary>

	public unsafe bool Family
	{
		[ return : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		get
		{
			// family is a single byte at offset 0. The record is two bytes in total: family at 0
			// and personal at 1.
			var tmp = *( bool* )( m_holder.GetValue() );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		// The write goes into shared native memory. When this wrapper was obtained from
		// RequestResult, the write changes that result record too.
		[ param : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		set
		{
			*( bool* )( m_holder.GetValue() ) = value;
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
		}
	}

	/// <summary>

	/// Gets or sets the personal member.

	/// </summary>

	public unsafe bool Personal
	{
		[ return : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		get
		{
			// personal is the byte directly after family, at offset 1.
			var tmp = *( bool* )( ( byte* )m_holder.GetValue() + 1 );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		// The write is visible to every wrapper sharing the holder, including an enclosing
		// RequestResult.
		[ param : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		set
		{
			*( bool* )( ( byte* )m_holder.GetValue() + 1 ) = value;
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
		// Derived wrappers pass the cast.
		var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailabilityInfo;
		if ( v == null )
		{
			return false;
		}
		var ret = false;
		// Both flags must match. This method is also what RequestResult uses to compare its
		// embedded part.
		if ( 
			Family == v.Family  &&
			Personal == v.Personal 
			)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
		// Keeps both objects alive until both native reads are done.
		global::System.GC.KeepAlive( this );
		global::System.GC.KeepAlive( obj );
		return ret;
	}
}
}
