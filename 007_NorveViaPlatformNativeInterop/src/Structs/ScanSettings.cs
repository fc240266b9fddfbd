/*
 * Maps the same scan options as ForUnchangedObjects onto an 84-byte native settings struct. The
 * options come after the TaskSettings part, so each position here is the matching one there plus
 * 40; for example, ScanFilter moves from 8 to 48. Widths and the packing of single-byte flags are
 * unchanged.
 */
namespace NorveVia.Platform.NativeInterop.Structs;

using System.Runtime.InteropServices;

using Details;

[NativeStructInfo(Id = 1004032, Size = 84)]
public class ScanSettings : TaskSettings
{
	// m_scanFilter
	public virtual uint ScanFilter
	{
		get => GetUInt(48);
		set => Set(value, 48, 4);
	}

	// m_scanPacked
	public virtual bool ScanPacked
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(52);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 52, 4);
	}

	// m_scanArchived
	public virtual bool ScanArchived
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(56);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 56, 4);
	}

	// m_scanSFXArchived
	public virtual bool ScanSFXArchived
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(60);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 60, 4);
	}

	// m_scanMailBases
	public virtual bool ScanMailBases
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(64);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 64, 4);
	}

	// m_scanPlainMail
	public virtual bool ScanPlainMail
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(68);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 68, 4);
	}

	// m_scanOLE
	public virtual bool ScanOLE
	{
		// As in the other layout, the OLE, office-archive and ordinary-archive flags share the
		// slot from 72 to 75 as single bytes at 72, 73 and 74.
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(72);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 72, 1);
	}

	// m_scanThreats
	public virtual bool ScanThreats
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(76);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 76, 4);
	}

	// m_scanVulnerability
	public virtual bool ScanVulnerability
	{
		// ScanVulnerability at 80 fills bytes 80 to 83, reaching the declared Size of 84.
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(80);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 80, 4);
	}

	// m_scanOfficeArchives
	public virtual bool ScanOfficeArchives
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(73);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 73, 1);
	}

	// m_scanOrdinaryArchives
	public virtual bool ScanOrdinaryArchives
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get => GetBool(74);
		[param: MarshalAs(UnmanagedType.U1)]
		set => Set(value, 74, 1);
	}
}
