namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing {

/// <summary>

/// Parameters of a trial license.

/// </summary>

[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id=4169898623 )]
public class TrialLicenseParams : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{

	/// <summary>

	/// Copying constructor.

	/// Allocates unmanaged memory using Eka and copies specific native struct into it.

	/// Current .Net object shares native memory with param.

	/// </summary>

	internal TrialLicenseParams( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder ) : base( holder, 4169898623 )
	{
	}

	/// <summary>

	/// Initializes instance of C# object from ucp::licensing::trial_license_params.

	/// Used to initialize members of other native struct objects.

	/// </summary>

	/// <param name="owner">The Owner.</param>

	/// <param name="pointer">Pointer to a struct (exact or derived).</param>

	internal unsafe TrialLicenseParams( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer ) : base( owner, pointer, 4169898623 )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected unsafe TrialLicenseParams( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id ) : base( owner, pointer, id )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected TrialLicenseParams( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id ) : base( holder, id )
	{
	}

	/// <summary>

	/// Returns the pointer.

 	/// Used for internal purposes. Cast to IntPtr before passing to eka functions.

	/// </summary>

	internal unsafe global::ucp.licensing.TrialLicenseParams* v()
	{
		// The pointer is owned by the holder and must not be used after the holder is released.
		return ( global::ucp.licensing.TrialLicenseParams* ) m_holder.GetValue();
	}

	/// <summary>

	/// Gets or sets the license_object_tier_id member.

	/// </summary>

	public unsafe uint LicenseObjectTierId
	{
		get
		{
			// The tier id is a 4-byte unsigned value at offset 0, so the optional guid that
			// follows starts at 0 + 4 = 4.
			var tmp = *( uint* )( m_holder.GetValue() );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
		// The write changes the shared native record directly.
		set
		{
			*( uint* )( m_holder.GetValue() ) = value;
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
		}
	}

	/// <summary>

	/// Gets the free_activation_license_id member.

	/// </summary>

	public unsafe System.Nullable<global::System.Guid> FreeActivationLicenseId
	{
		get
		{
			// The optional guid at offset 4 becomes a Nullable Guid. The getter is read-only.
			System.Nullable<System.Guid> tmp = global::NorveVia.Platform.NativeInterop.Eka.Ucp.PInvoke.Helper.NullableHelper.To<global::System.Guid>( ( global::eka.OptionalGuid* )( m_holder.GetValue() + 4 ) );
			// Keeps the wrapper alive until the conversion has read the native bytes.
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
		// Derived wrappers pass the cast.
		var v = obj as global::NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialLicenseParams;
		if ( v == null )
		{
			return false;
		}
		var ret = false;
		// The cheap integer comparison runs first. The guid is read only when the tier ids already
		// match.
		if ( LicenseObjectTierId == v.LicenseObjectTierId )
		{
			global::System.Nullable<global::System.Guid> left = FreeActivationLicenseId;
			global::System.Nullable<global::System.Guid> right = v.FreeActivationLicenseId;
			// Nullable Equals treats two empty values as equal, and an empty value as unequal to
			// one that has a value.
			if ( left.Equals( right ) )
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
		}
		else
		{
			ret = false;
		}
		// Keeps both wrappers reachable until all native reads have completed.
		global::System.GC.KeepAlive( this );
		global::System.GC.KeepAlive( obj );
		return ret;
	}
}
}
