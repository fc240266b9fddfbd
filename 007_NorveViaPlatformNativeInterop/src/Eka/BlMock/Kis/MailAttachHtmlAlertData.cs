namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kis {

/// <summary>

/// Structure contains data for HTML mail report for Mail-Attachment Checker

/// </summary>

[global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo( Id=866117812 )]
public class MailAttachHtmlAlertData : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{

	/// <summary>

	/// Copying constructor.

	/// Allocates unmanaged memory using Eka and copies specific native struct into it.

	/// Current .Net object shares native memory with param.

	/// </summary>

	internal MailAttachHtmlAlertData( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder ) : base( holder, 866117812 )
	{
	}

	/// <summary>

	/// Initializes instance of C# object from bl_mock::kis::mail_attach_html_alert_data.

	/// Used to initialize members of other native struct objects.

	/// </summary>

	/// <param name="owner">The Owner.</param>

	/// <param name="pointer">Pointer to a struct (exact or derived).</param>

	internal unsafe MailAttachHtmlAlertData( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer ) : base( owner, pointer, 866117812 )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected unsafe MailAttachHtmlAlertData( global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id ) : base( owner, pointer, id )
	{
	}

	/// <summary>

	/// Initializes instance with the given struct id.

	/// </summary>

	protected MailAttachHtmlAlertData( global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id ) : base( holder, id )
	{
	}

	/// <summary>

	/// Returns the pointer.

 	/// Used for internal purposes. Cast to IntPtr before passing to eka functions.

	/// </summary>

	internal unsafe global::bl_mock.kis.MailAttachHtmlAlertData* v()
	{
		// The returned pointer is owned by the holder and is valid only while a wrapper sharing it
		// is alive.
		return ( global::bl_mock.kis.MailAttachHtmlAlertData* ) m_holder.GetValue();
	}

	/// <summary>

	/// Gets the file_name member.

	/// </summary>

	public unsafe string FileName
	{
		get
		{
			// file_name occupies the first 32-byte string slot, at offset 0.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( m_holder.GetValue() ) );
			// Keeps the wrapper reachable until the native string has been copied.
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the progress_info_url member.

	/// </summary>

	public unsafe string ProgressInfoUrl
	{
		get
		{
			// Second slot: 32.
			var tmp = global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.PInvoke.Helper.StructHelper.GetWString( ( global::eka.types.WideString* )( (byte*)m_holder.GetValue() + 32 ) );
			global::System.GC.KeepAlive( this );
			global::System.GC.KeepAlive( this );
			return tmp;
		}
	}

	/// <summary>

	/// Gets the show_settings_url member.

	/// </summary>

	public unsafe string ShowSettingsUrl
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

	/// Gets the show_reports_url member.

	/// </summary>

	public unsafe string ShowReportsUrl
	{
		get
		{
			// Fourth slot: 3 × 32 = 96. The record has no fields past this one.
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
		// Subclasses pass the cast and are compared on these four strings only.
		var v = obj as global::NorveVia.Platform.NativeInterop.Eka.BlMock.Kis.MailAttachHtmlAlertData;
		if ( v == null )
		{
			return false;
		}
		var ret = false;
		// All four strings are compared by value, with null equal to null. Evaluation
		// short-circuits on the first difference.
		if ( 
			FileName == v.FileName  &&
			ProgressInfoUrl == v.ProgressInfoUrl  &&
			ShowSettingsUrl == v.ShowSettingsUrl  &&
			ShowReportsUrl == v.ShowReportsUrl 
			)
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
		// Both wrappers must stay reachable through every native read above.
		global::System.GC.KeepAlive( this );
		global::System.GC.KeepAlive( obj );
		return ret;
	}
}
}
