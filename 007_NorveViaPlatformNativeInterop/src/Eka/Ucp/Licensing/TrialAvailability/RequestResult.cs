namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability {

/// <summary>

/// Structure for storing information about trial availability check operation.

/// </summary>

[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id=1355965885 )]
public class RequestResult : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{

	/// <summary>

	/// Copying constructor.

	/// Allocates unmanaged memory using Eka and copies specific native struct into it.

	/// Current .Net object shares native memory with param.

	/// </summary>

	internal RequestResult( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder ) : base( holder, 1355965885 )
	{
	}

	/// <summary>

	/// Initializes instance of C# object from ucp::licensing::trial_availability::request_result.

	/// Used to initialize members of other native struct objects.

	/// </summary>

	/// <param name="owner">The Owner.</param>

	/// <param name="pointer">Pointer to a struct (exact or derived).</param>

	internal unsafe RequestResult( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer ) : base( owner, pointer, 1355965885 )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected unsafe RequestResult( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id ) : base( owner, pointer, id )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected RequestResult( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id ) : base( holder, id )
	{
	}

	/// <summary>

	/// Returns the pointer.

 	/// Used for internal purposes. Cast to IntPtr before passing to eka functions.

	/// </summary>

	internal unsafe global::ucp.licensing.trial_availability.RequestResult* v()
	{
		// Reinterprets the holder's pointer. The embedded availability info begins at the same
		// address.
		return ( global::ucp.licensing.trial_availability.RequestResult* ) m_holder.GetValue();
	}

	/// <summary>

	/// Gets the trial_availability member.

	/// </summary>

	public unsafe global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailabilityInfo TrialAvailability
	{
		get
		{
			// The embedded TrialAvailabilityInfo starts at offset 0, so the record's own pointer
			// is passed through unchanged.
			var ptr = ( global::ucp.licensing.trial_availability.RequestResult* )( m_holder.GetValue() );
			// The new wrapper shares this holder and memory and does not copy them. A fresh
			// wrapper is created on every read, so reference comparison between two reads is never
			// true.
			var ret = new global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailabilityInfo( m_holder, ( void* )ptr );
			// Keeps this wrapper alive while the view is constructed. The returned wrapper holds
			// the same holder.
			global::System.GC.KeepAlive( this );
			return ret;
		}
	}

	/// <summary>

	/// Gets or sets the is_saas_supported_in_user_region member.

	/// </summary>

	public unsafe bool IsSaasSupportedInUserRegion
	{
		[ return : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		get
		{
			// Offset 2 follows the two bytes of the embedded availability info (family at 0,
			// personal at 1).
			var tmp = *( bool* )( ( byte* )m_holder.GetValue() + 2 );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		// The write goes directly into the shared native result record.
		[ param : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		set
		{
			*( bool* )( ( byte* )m_holder.GetValue() + 2 ) = value;
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
		}
	}

	/// <summary>

	/// Gets or sets the is_user_region_defined member.

	/// </summary>

	public unsafe bool IsUserRegionDefined
	{
		[ return : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		get
		{
			// The byte at offset 3 follows the supported-region flag at 2.
			var tmp = *( bool* )( ( byte* )m_holder.GetValue() + 3 );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		// This changes the native record for every wrapper that shares the holder.
		[ param : global::System.Runtime.InteropServices.MarshalAs( global::System.Runtime.InteropServices.UnmanagedType.U1 ) ]
		set
		{
			*( bool* )( ( byte* )m_holder.GetValue() + 3 ) = value;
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
		// Subclasses pass the cast.
		var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability.RequestResult;
		if ( v == null )
		{
			return false;
		}
		var ret = false;
		// The embedded part is compared with its own Equals, which checks values rather than
		// references, because each read builds a new wrapper.
		if ( 
			TrialAvailability.Equals( v.TrialAvailability ) &&
			IsSaasSupportedInUserRegion == v.IsSaasSupportedInUserRegion  &&
			IsUserRegionDefined == v.IsUserRegionDefined 
			)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
		// Keeps both wrappers reachable until every native-backed read is complete.
		global::System.GC.KeepAlive( this );
		global::System.GC.KeepAlive( obj );
		return ret;
	}
}
}
