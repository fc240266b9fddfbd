/*
 * Exposes a 44-byte native scan-option struct over PragueStruct storage: a 32-bit filter at 8
 * followed by boolean flags, mostly four bytes apart. An instance either wraps existing storage
 * through a holder or is created with a struct id.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System.Runtime.InteropServices;

using Details;

[NativeStructInfo(Id = 989696, Size = 44)]
public class ForUnchangedObjects: PragueStruct
{
	/// <summary>
	/// Wraps storage supplied by a holder; only code in the same assembly can build an instance
	/// this way.
	/// </summary>
	internal ForUnchangedObjects(IStructHolder holder)
		: base(holder)
	{
	}

	/// <summary>
	/// Lets a derived struct pass its own id to the base instead of 989696.
	/// </summary>
	protected ForUnchangedObjects(uint id)
		: base(id)
	{
	}

	/// <summary>
	/// Passes the same id as the NativeStructInfo attribute, so a new instance matches this layout.
	/// </summary>
	public ForUnchangedObjects()
		: base(989696)
	{
	}

	// m_scanFilter
	public virtual uint ScanFilter
	{
		get => GetUInt(8);
		set => Set(value, 8, 4);
	}

	// m_scanPacked
	public virtual bool ScanPacked
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(12);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 12, 4);
	}

	// m_scanArchived
	public virtual bool ScanArchived
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(16);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 16, 4);
	}

	// m_scanSFXArchived
	public virtual bool ScanSFXArchived
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(20);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 20, 4);
	}

	// m_scanMailBases
	public virtual bool ScanMailBases
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(24);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 24, 4);
	}

	// m_scanPlainMail
	public virtual bool ScanPlainMail
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(28);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 28, 4);
	}

	// m_scanOLE
	public virtual bool ScanOLE
	{
		// ScanOLE, ScanOfficeArchives and ScanOrdinaryArchives are single bytes at 32, 33 and 34
		// that share one four-byte slot, so their setters write a width of 1, not 4.
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(32);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 32, 1);
	}

	// m_scanThreats
	public virtual bool ScanThreats
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(36);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 36, 4);
	}

	// m_scanVulnerability
	public virtual bool ScanVulnerability
	{
		// This last field at 40, plus its four bytes, gives the declared Size of 44.
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(40);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 40, 4);
	}

	// m_scanOfficeArchives
	public virtual bool ScanOfficeArchives
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(33);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 33, 1);
	}

	// m_scanOrdinaryArchives
	public virtual bool ScanOrdinaryArchives
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(34);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 34, 1);
	}
}
