/*
 * Wraps native reporting structures as managed classes whose properties read and write fields at
 * fixed byte offsets from the address their holder returns. A struct embedded in a report is
 * exposed as a new wrapper built over the report's holder and an address inside the report.
 * Assigning one of these embedded structs hands both native addresses to a Module1 helper. String
 * fields are read-only and are rebuilt through Module1.vau on each get. Each Equals runs the base
 * class comparison first, then compares its own fields in declaration order and stops at the first
 * mismatch.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;

[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3650022777u)]
public partial class PreventionSettings
	: NorveVia.Platform.NativeInterop.Details.EkaStruct
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	/// <summary>
	/// Standalone form: the holder supplies the memory, and this type's NativeStructInfo id is
	/// passed on to EkaStruct.
	/// </summary>
	internal PreventionSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3650022777u)
	{
	}

	/// <summary>
	/// View form: pointer addresses memory that belongs to owner; report properties use it to
	/// expose settings embedded at an offset inside their own struct.
	/// </summary>
	internal unsafe PreventionSettings(
		NorveVia.Platform.NativeInterop.Details.IStructHolder owner,
		void* pointer
	) : base(owner, pointer, 3650022777u)
	{
	}

	/// <summary>
	/// The protected forms take the id as a parameter so a derived wrapper can pass its own id
	/// instead of this type's.
	/// </summary>
	protected unsafe PreventionSettings(
		NorveVia.Platform.NativeInterop.Details.IStructHolder owner,
		void* pointer,
		uint id
	) : base(owner, pointer, id)
	{
	}

	protected PreventionSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
	{
	}

	/// <summary>
	/// Returns the holder's address typed as the native struct, so internal code can reach fields
	/// by name instead of by offset.
	/// </summary>
	internal unsafe product.subsystem.reporting.PreventionSettings* v()
	{
		return (product.subsystem.reporting.PreventionSettings*)m_holder.GetValue();
	}

	/// <summary>
	/// One-byte flag at offset 0. The getter treats any nonzero byte as true, so a raw 2 reads as
	/// true, while the setter stores a C# bool, which is 1 or 0.
	/// </summary>
	public unsafe bool BlockedObjectsChanged
	{
		// U1 marshals the bool as a single byte, matching the one-byte field the accessor touches.
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool result = *(byte*)m_holder.GetValue() != 0;
			// Keeps the wrapper reachable until the raw read has finished, so the object that
			// supplied the pointer is not collected while its memory is being read.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			*(bool*)m_holder.GetValue() = value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Unsigned 32-bit value at offset 4; bytes 1 to 3, between it and the flag, are touched by
	/// neither accessor.
	/// </summary>
	public unsafe uint Options
	{
		get
		{
			int result = *(int*)((nint)m_holder.GetValue() + 4);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			// The cast runs unchecked and reinterprets the bits, so a stored int of -1 comes back
			// as 4294967295, and the setter's (int) cast maps it back the same way.
			return (uint)result;
		}
		set
		{
			*(int*)((nint)m_holder.GetValue() + 4) = (int)value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Returns false for null and for any object that is not a PreventionSettings. Because the cast
	/// uses as, a derived instance also passes and is compared on these two fields only.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		PreventionSettings other = obj as PreventionSettings;
		if (other == default(PreventionSettings))
		{
			return false;
		}
		bool result;
		// The flag is compared first, and && short-circuits, so Options is read only when the
		// flags match.
		if (this.BlockedObjectsChanged == other.BlockedObjectsChanged && this.Options == other.Options)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		// Keeps both wrappers alive until all of their fields have been read.
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// Report whose own data starts at offset 208 of its native struct. That data is a
/// PreventionSettings block, so BlockedObjectsChanged sits at 208 and Options at 212.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3732359950u)]
public class PreventionProfileSettingsReport
	: NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PreventionProfileReport
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	/// <summary>
	/// Typed pointer to this report's native struct, taken from the holder.
	/// </summary>
	internal unsafe product.subsystem.reporting.PreventionProfileSettingsReport* v()
	{
		return (product.subsystem.reporting.PreventionProfileSettingsReport*)m_holder.GetValue();
	}

	/// <summary>
	/// Read-only; each get creates a new PreventionSettings wrapper. Two gets therefore return
	/// distinct objects that address the same bytes.
	/// </summary>
	public unsafe NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PreventionSettings Settings
	{
		get
		{
			product.subsystem.reporting.PreventionProfileSettingsReport* native = (product.subsystem.reporting.PreventionProfileSettingsReport*)m_holder.GetValue();
			// Passes this report's holder as the owner of the embedded memory, together with the
			// address 208 bytes into the report.
			PreventionSettings result = new PreventionSettings(m_holder, (void*)((nint)native + 208));
			// Only this wrapper is kept alive here; the returned view carries m_holder itself.
			System.GC.KeepAlive(this);
			return result;
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		PreventionProfileSettingsReport other = obj as PreventionProfileSettingsReport;
		if (other == default(PreventionProfileSettingsReport))
		{
			return false;
		}
		bool result = false;
		// PreventionProfileReport's comparison runs first, and both settings views are built only
		// if it succeeds.
		if (base.Equals(other))
		{
			PreventionSettings settings = this.Settings;
			PreventionSettings otherSettings = other.Settings;
			if (settings.Equals(otherSettings))
			{
				result = true;
			}
		}
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// ProcessInfo layout: Pid at offset 0, then five string slots of 32 bytes at 4, 36, 68, 100 and
/// 132. The struct therefore spans at least 164 bytes, and the reports that embed it place their
/// next field 164 bytes after it.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3495980604u)]
public class ProcessInfo
	: NorveVia.Platform.NativeInterop.Details.EkaStruct
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	/// <summary>
	/// Same four constructor forms as PreventionSettings; the internal ones pass this type's id.
	/// </summary>
	internal ProcessInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 3495980604u)
	{
	}

	internal unsafe ProcessInfo(
		NorveVia.Platform.NativeInterop.Details.IStructHolder owner,
		void* pointer
	) : base(owner, pointer, 3495980604u)
	{
	}

	protected unsafe ProcessInfo(
		NorveVia.Platform.NativeInterop.Details.IStructHolder owner,
		void* pointer,
		uint id
	) : base(owner, pointer, id)
	{
	}

	protected ProcessInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
	{
	}

	/// <summary>
	/// Typed pointer to the native ProcessInfo, taken from the holder.
	/// </summary>
	internal unsafe product.subsystem.reporting.ProcessInfo* v()
	{
		return (product.subsystem.reporting.ProcessInfo*)m_holder.GetValue();
	}

	/// <summary>
	/// Stored as int and reinterpreted as uint in both directions, so values above int.MaxValue
	/// round-trip unchanged.
	/// </summary>
	public unsafe uint Pid
	{
		get
		{
			int result = *(int*)m_holder.GetValue();
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return (uint)result;
		}
		set
		{
			*(int*)m_holder.GetValue() = (int)value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Read-only. The getter passes the slot address to Module1.vau and builds a new managed string
	/// from what it returns, so every get allocates a fresh string.
	/// </summary>
	public unsafe string ImagePath
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 4)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Offset 36 is 4 + 32, the slot right after ImagePath.
	/// </summary>
	public unsafe string FileName
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 36)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe string OriginalFileName
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 68)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Hash slots come last in this struct: Md5 at 100 and Sha256 at 132. The last slot ends at
	/// 164.
	/// </summary>
	public unsafe string Md5
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 100)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe string Sha256
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 132)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Compares Pid first, then the strings in declaration order. Each of other's strings is built
	/// only after the previous fields have matched, so a Pid mismatch builds none of the ten
	/// strings. String == is an ordinal, case-sensitive value comparison.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		ProcessInfo other = obj as ProcessInfo;
		if (other == default(ProcessInfo))
		{
			return false;
		}
		bool result = false;
		if (this.Pid == other.Pid)
		{
			string otherImagePath = other.ImagePath;
			if (this.ImagePath == otherImagePath)
			{
				string otherFileName = other.FileName;
				if (this.FileName == otherFileName)
				{
					string otherOriginalFileName = other.OriginalFileName;
					if (this.OriginalFileName == otherOriginalFileName)
					{
						string otherMd5 = other.Md5;
						if (this.Md5 == otherMd5)
						{
							string otherSha256 = other.Sha256;
							if (this.Sha256 == otherSha256)
							{
								result = true;
							}
						}
					}
				}
			}
		}
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// Report whose own data starts with a ProcessInfo at offset 208, followed by two flags at 372 and
/// 373. Since 208 + 164 = 372, the flags sit directly after the embedded ProcessInfo.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2429780598u)]
public class PreventionProcessStartBlockedReport
	: NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PreventionProfileReport
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal unsafe product.subsystem.reporting.PreventionProcessStartBlockedReport* v()
	{
		return (product.subsystem.reporting.PreventionProcessStartBlockedReport*)m_holder.GetValue();
	}

	/// <summary>
	/// The getter returns a view into offset 208; the setter copies another ProcessInfo into that
	/// region.
	/// </summary>
	public unsafe NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ProcessInfo BlockedProcessInfo
	{
		get
		{
			product.subsystem.reporting.PreventionProcessStartBlockedReport* native = (product.subsystem.reporting.PreventionProcessStartBlockedReport*)m_holder.GetValue();
			ProcessInfo result = new ProcessInfo(m_holder, (void*)((nint)native + 208));
			System.GC.KeepAlive(this);
			return result;
		}
		set
		{
			// value.m_holder is dereferenced first, so a null value throws NullReferenceException
			// before anything reaches Module1.pnk.
			void* source = value.m_holder.GetValue();
			// Passes the destination, 208 bytes into this report, and the source struct's address
			// to Module1.pnk. A view taken earlier from the getter still points at offset 208, so
			// it reads the bytes as they are after this call.
			Module1.pnk((product.subsystem.reporting.ProcessInfo*)((nint)m_holder.GetValue() + 208), (product.subsystem.reporting.ProcessInfo*)source);
			System.GC.KeepAlive(this);
			// The source wrapper is kept alive as well, because its holder's memory is read during
			// the call.
			System.GC.KeepAlive(value);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Flag byte at 372; any nonzero value reads as true.
	/// </summary>
	public unsafe bool Sco
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool result = *(byte*)((nint)m_holder.GetValue() + 372) != 0;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			*(bool*)((nint)m_holder.GetValue() + 372) = value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Flag byte at 373, next to Sco.
	/// </summary>
	public unsafe bool Kl
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool result = *(byte*)((nint)m_holder.GetValue() + 373) != 0;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			*(bool*)((nint)m_holder.GetValue() + 373) = value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Returns false for null and for non-matching types; otherwise compares the base report, then
	/// BlockedProcessInfo, then both flags.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		PreventionProcessStartBlockedReport other = obj as PreventionProcessStartBlockedReport;
		if (other == default(PreventionProcessStartBlockedReport))
		{
			return false;
		}
		bool result = false;
		if (base.Equals(other))
		{
			ProcessInfo processInfo = this.BlockedProcessInfo;
			ProcessInfo otherProcessInfo = other.BlockedProcessInfo;
			// ProcessInfo.Equals, which builds strings, runs before the two single-byte flag
			// reads.
			if (processInfo.Equals(otherProcessInfo) && this.Sco == other.Sco && this.Kl == other.Kl)
			{
				result = true;
			}
		}
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// FileInfo layout: three string slots of 32 bytes at 0, 32 and 64, so the struct occupies 96 bytes
/// wherever a report embeds it.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1575561602u)]
public class FileInfo
	: NorveVia.Platform.NativeInterop.Details.EkaStruct
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal FileInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1575561602u)
	{
	}

	internal unsafe FileInfo(
		NorveVia.Platform.NativeInterop.Details.IStructHolder owner,
		void* pointer
	) : base(owner, pointer, 1575561602u)
	{
	}

	protected unsafe FileInfo(
		NorveVia.Platform.NativeInterop.Details.IStructHolder owner,
		void* pointer,
		uint id
	) : base(owner, pointer, id)
	{
	}

	protected FileInfo(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
	{
	}

	/// <summary>
	/// Typed pointer to the native FileInfo, taken from the holder.
	/// </summary>
	internal unsafe product.subsystem.reporting.FileInfo* v()
	{
		return (product.subsystem.reporting.FileInfo*)m_holder.GetValue();
	}

	/// <summary>
	/// Sha256 takes the first slot at offset 0, whereas ProcessInfo puts its hashes last.
	/// </summary>
	public unsafe string Sha256
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)m_holder.GetValue()));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe string Md5
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 32)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe string FilePath
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 64)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Compares Sha256, then Md5, then FilePath, building each of other's strings only after the
	/// previous one has matched.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		FileInfo other = obj as FileInfo;
		if (other == default(FileInfo))
		{
			return false;
		}
		bool result = false;
		string otherSha256 = other.Sha256;
		if (this.Sha256 == otherSha256)
		{
			string otherMd5 = other.Md5;
			if (this.Md5 == otherMd5)
			{
				string otherFilePath = other.FilePath;
				if (this.FilePath == otherFilePath)
				{
					result = true;
				}
			}
		}
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// Layout after 208: a ProcessInfo at 208 that ends at 372, a FileInfo at 372 that ends at 468,
/// then Sco at 468 and Kl at 469. The flag names match PreventionProcessStartBlockedReport, but
/// their offsets differ, so neither type's offsets apply to the other.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 498521407u)]
public class PreventionAccessBlockedReport
	: NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PreventionProfileReport
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal unsafe product.subsystem.reporting.PreventionAccessBlockedReport* v()
	{
		return (product.subsystem.reporting.PreventionAccessBlockedReport*)m_holder.GetValue();
	}

	/// <summary>
	/// The getter returns a view into offset 208, as in PreventionProcessStartBlockedReport. The
	/// setter copies another ProcessInfo in through Module1.pnk.
	/// </summary>
	public unsafe NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ProcessInfo ProcessInfo
	{
		get
		{
			product.subsystem.reporting.PreventionAccessBlockedReport* native = (product.subsystem.reporting.PreventionAccessBlockedReport*)m_holder.GetValue();
			ProcessInfo result = new ProcessInfo(m_holder, (void*)((nint)native + 208));
			System.GC.KeepAlive(this);
			return result;
		}
		set
		{
			// A null value throws NullReferenceException here, before the native copy starts.
			void* source = value.m_holder.GetValue();
			Module1.pnk((product.subsystem.reporting.ProcessInfo*)((nint)m_holder.GetValue() + 208), (product.subsystem.reporting.ProcessInfo*)source);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(value);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// The getter returns a view into offset 372. The setter copies through Module1.pnl, the helper
	/// used for FileInfo, rather than pnk.
	/// </summary>
	public unsafe NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.FileInfo FileInfo
	{
		get
		{
			product.subsystem.reporting.PreventionAccessBlockedReport* native = (product.subsystem.reporting.PreventionAccessBlockedReport*)m_holder.GetValue();
			FileInfo result = new FileInfo(m_holder, (void*)((nint)native + 372));
			System.GC.KeepAlive(this);
			return result;
		}
		set
		{
			void* source = value.m_holder.GetValue();
			// The destination is 372 bytes into this report, directly after the 164-byte
			// ProcessInfo.
			Module1.pnl((product.subsystem.reporting.FileInfo*)((nint)m_holder.GetValue() + 372), (product.subsystem.reporting.FileInfo*)source);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(value);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// 468 = 372 + 96, the first byte after the embedded FileInfo.
	/// </summary>
	public unsafe bool Sco
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool result = *(byte*)((nint)m_holder.GetValue() + 468) != 0;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			*(bool*)((nint)m_holder.GetValue() + 468) = value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Flag byte at 469, next to Sco.
	/// </summary>
	public unsafe bool Kl
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool result = *(byte*)((nint)m_holder.GetValue() + 469) != 0;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			*(bool*)((nint)m_holder.GetValue() + 469) = value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Returns false for null and for objects that are not this type or a subclass of it.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		PreventionAccessBlockedReport other = obj as PreventionAccessBlockedReport;
		if (other == default(PreventionAccessBlockedReport))
		{
			return false;
		}
		bool result = false;
		// The order is base report, ProcessInfo, FileInfo, then the two flags; each step runs only
		// if the previous one matched.
		if (base.Equals(other))
		{
			ProcessInfo processInfo = this.ProcessInfo;
			ProcessInfo otherProcessInfo = other.ProcessInfo;
			if (processInfo.Equals(otherProcessInfo))
			{
				FileInfo fileInfo = this.FileInfo;
				FileInfo otherFileInfo = other.FileInfo;
				if (fileInfo.Equals(otherFileInfo) && this.Sco == other.Sco && this.Kl == other.Kl)
				{
					result = true;
				}
			}
		}
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// Adds no fields and uses the PreventionAccessBlockedReport layout unchanged; only the
/// NativeStructInfo id and the typed pointer differ.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 645973018u)]
public class PreventionObjectBlockedReport
	: NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PreventionAccessBlockedReport
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal unsafe product.subsystem.reporting.PreventionObjectBlockedReport* v()
	{
		return (product.subsystem.reporting.PreventionObjectBlockedReport*)m_holder.GetValue();
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		// On this side the argument must be a PreventionObjectBlockedReport or a subclass of it,
		// so a plain PreventionAccessBlockedReport compares unequal from here.
		PreventionObjectBlockedReport other = obj as PreventionObjectBlockedReport;
		if (other == default(PreventionObjectBlockedReport))
		{
			return false;
		}
		// Once the type check passes, the result comes entirely from
		// PreventionAccessBlockedReport.Equals.
		bool result = base.Equals(other);
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// Adds no fields to the PreventionAccessBlockedReport layout; like PreventionObjectBlockedReport,
/// it differs only in id and typed pointer.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1218878370u)]
public class PreventionScriptExecutionBlockedReport
	: NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.PreventionAccessBlockedReport
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal unsafe product.subsystem.reporting.PreventionScriptExecutionBlockedReport* v()
	{
		return (product.subsystem.reporting.PreventionScriptExecutionBlockedReport*)m_holder.GetValue();
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		// Neither sibling casts to the other, so an object-blocked report never compares equal to
		// a script-blocked report from here.
		PreventionScriptExecutionBlockedReport other = obj as PreventionScriptExecutionBlockedReport;
		if (other == default(PreventionScriptExecutionBlockedReport))
		{
			return false;
		}
		bool result = base.Equals(other);
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// Audit report whose own fields start at 248. CallingModulePath fills the 32-byte slot 248 to 280,
/// CalledFunctionCode is an int at 280, and Object is a string slot at 284.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1864469335u)]
public class SystemAuditSelfDefenceReport
	: NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SystemAuditBaseReport
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal unsafe product.subsystem.reporting.SystemAuditSelfDefenceReport* v()
	{
		return (product.subsystem.reporting.SystemAuditSelfDefenceReport*)m_holder.GetValue();
	}

	public unsafe string CallingModulePath
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 248)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Stored as int and cast to AppResult. Enum casts do no range check, so an unknown code comes
	/// through as an unnamed AppResult value.
	/// </summary>
	public unsafe AppResult CalledFunctionCode
	{
		get
		{
			int result = *(int*)((nint)m_holder.GetValue() + 280);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return (AppResult)result;
		}
		set
		{
			*(int*)((nint)m_holder.GetValue() + 280) = (int)value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Offset 284 is 280 + 4, right after the function code.
	/// </summary>
	public unsafe string Object
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 284)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		SystemAuditSelfDefenceReport other = obj as SystemAuditSelfDefenceReport;
		if (other == default(SystemAuditSelfDefenceReport))
		{
			return false;
		}
		bool result = false;
		if (base.Equals(other))
		{
			string otherCallingModulePath = other.CallingModulePath;
			// The function code is compared only after the path strings have matched, and Object
			// only after both.
			if (this.CallingModulePath == otherCallingModulePath && this.CalledFunctionCode == other.CalledFunctionCode)
			{
				string otherObject = other.Object;
				if (this.Object == otherObject)
				{
					result = true;
				}
			}
		}
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// Own fields from 248: TargetServer at 248, Account at 280, a uint at 312, an 8-byte count at 320,
/// and two datetime_t values at 328 and 336.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4248613306u)]
public class SystemAuditNetActivityReport
	: NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SystemAuditBaseReport
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal unsafe product.subsystem.reporting.SystemAuditNetActivityReport* v()
	{
		return (product.subsystem.reporting.SystemAuditNetActivityReport*)m_holder.GetValue();
	}

	public unsafe string TargetServer
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 248)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe string Account
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 280)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Stored as int and reinterpreted as uint.
	/// </summary>
	public unsafe uint SuspiciousFrequencyTimes
	{
		get
		{
			int result = *(int*)((nint)m_holder.GetValue() + 312);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return (uint)result;
		}
		set
		{
			*(int*)((nint)m_holder.GetValue() + 312) = (int)value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// This 8-byte field starts at 320, four bytes after the uint at 312 ends at 316. It is stored
	/// as long and reinterpreted as ulong.
	/// </summary>
	public unsafe ulong SuspiciousFrequencyPeriodInMinutes
	{
		get
		{
			long result = *(long*)((nint)m_holder.GetValue() + 320);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return (ulong)result;
		}
		set
		{
			*(long*)((nint)m_holder.GetValue() + 320) = (long)value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Read-only. The getter copies the datetime_t at offset 328 into a local, then converts it
	/// with Module1.piw into a new System.DateTime.
	/// </summary>
	public unsafe System.DateTime PreviousWatchTime
	{
		get
		{
			datetime_t rawTime;
			product.subsystem.reporting.SystemAuditNetActivityReport* native = (product.subsystem.reporting.SystemAuditNetActivityReport*)m_holder.GetValue();
			rawTime = *(datetime_t*)((nint)native + 328);
			System.DateTime result = Module1.piw(rawTime);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Offset 336 is 328 + 8, the slot after PreviousWatchTime.
	/// </summary>
	public unsafe System.DateTime CurrentWatchTime
	{
		get
		{
			datetime_t rawTime;
			product.subsystem.reporting.SystemAuditNetActivityReport* native = (product.subsystem.reporting.SystemAuditNetActivityReport*)m_holder.GetValue();
			rawTime = *(datetime_t*)((nint)native + 336);
			System.DateTime result = Module1.piw(rawTime);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Compares the strings and numbers first, then the two times. DateTime == compares ticks only
	/// and ignores Kind.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		SystemAuditNetActivityReport other = obj as SystemAuditNetActivityReport;
		if (other == default(SystemAuditNetActivityReport))
		{
			return false;
		}
		bool result = false;
		if (base.Equals(other))
		{
			string otherTargetServer = other.TargetServer;
			if (this.TargetServer == otherTargetServer)
			{
				string otherAccount = other.Account;
				// The two numeric fields are read only when Account has matched, because && stops
				// at the first false.
				if (this.Account == otherAccount && this.SuspiciousFrequencyTimes == other.SuspiciousFrequencyTimes && this.SuspiciousFrequencyPeriodInMinutes == other.SuspiciousFrequencyPeriodInMinutes)
				{
					System.DateTime otherPreviousWatchTime = other.PreviousWatchTime;
					if (this.PreviousWatchTime == otherPreviousWatchTime)
					{
						System.DateTime otherCurrentWatchTime = other.CurrentWatchTime;
						if (this.CurrentWatchTime == otherCurrentWatchTime)
						{
							result = true;
						}
					}
				}
			}
		}
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3987909305u)]
public partial class SystemAuditConnectionBrokenReport
	: NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SystemAuditBaseReport
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	/// <summary>
	/// Typed pointer to this report's native struct, taken from the holder.
	/// </summary>
	internal unsafe product.subsystem.reporting.SystemAuditConnectionBrokenReport* v()
	{
		return (product.subsystem.reporting.SystemAuditConnectionBrokenReport*)m_holder.GetValue();
	}

	/// <summary>
	/// Read-only string at 248, the same offset TargetServer has in SystemAuditNetActivityReport.
	/// </summary>
	public unsafe string TargetServer
	{
		get
		{
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 248)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		SystemAuditConnectionBrokenReport other = obj as SystemAuditConnectionBrokenReport;
		if (other == default(SystemAuditConnectionBrokenReport))
		{
			return false;
		}
		bool result = false;
		if (base.Equals(other))
		{
			string otherTargetServer = other.TargetServer;
			// Reason is compared only after TargetServer has matched.
			if (this.TargetServer == otherTargetServer && this.Reason == other.Reason)
			{
				result = true;
			}
		}
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}

/// <summary>
/// Own fields from 248: Protocol byte at 248, three flags at 249 to 251, an IpAddress at 256, and
/// the Url string slot at 280, so the address takes at most 24 bytes.
/// </summary>
[NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 344627267u)]
public class HttpConnectionBreakingReport
	: NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.SystemAuditBaseReport
	, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
{
	internal unsafe product.subsystem.reporting.HttpConnectionBreakingReport* v()
	{
		return (product.subsystem.reporting.HttpConnectionBreakingReport*)m_holder.GetValue();
	}

	/// <summary>
	/// Raw byte with no mapping to named values.
	/// </summary>
	public unsafe byte Protocol
	{
		get
		{
			byte result = *(byte*)((nint)m_holder.GetValue() + 248);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
		set
		{
			*(byte*)((nint)m_holder.GetValue() + 248) = value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// The flag bytes at 249, 250 and 251 read as true when nonzero.
	/// </summary>
	public unsafe bool Client
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool result = *(byte*)((nint)m_holder.GetValue() + 249) != 0;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			*(bool*)((nint)m_holder.GetValue() + 249) = value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	public unsafe bool Tls
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool result = *(byte*)((nint)m_holder.GetValue() + 250) != 0;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			*(bool*)((nint)m_holder.GetValue() + 250) = value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	public unsafe bool Proxy
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get
		{
			bool result = *(byte*)((nint)m_holder.GetValue() + 251) != 0;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set
		{
			*(bool*)((nint)m_holder.GetValue() + 251) = value;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Read-only view over offset 256, built on this report's holder like the embedded structs
	/// above; each get creates a new IpAddress object.
	/// </summary>
	public unsafe IpAddress Address
	{
		get
		{
			product.subsystem.reporting.HttpConnectionBreakingReport* native = (product.subsystem.reporting.HttpConnectionBreakingReport*)m_holder.GetValue();
			IpAddress result = new IpAddress(m_holder, (void*)((nint)native + 256));
			System.GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe string Url
	{
		get
		{
			// Offset 280 follows the 24 bytes reserved from 256 onward for Address.
			string result = new string(Module1.vau((eka.types.ei*)((nint)m_holder.GetValue() + 280)));
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(this);
			return result;
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public override bool Equals(
		object obj
	)
	{
		if (obj == default(object))
		{
			return false;
		}
		HttpConnectionBreakingReport other = obj as HttpConnectionBreakingReport;
		if (other == default(HttpConnectionBreakingReport))
		{
			return false;
		}
		bool result = false;
		// The cheap scalar fields are compared first; the IpAddress view and the Url strings are
		// built only if they all match.
		if (base.Equals(other) && this.Protocol == other.Protocol && this.Client == other.Client && this.Tls == other.Tls && this.Proxy == other.Proxy)
		{
			IpAddress address = this.Address;
			IpAddress otherAddress = other.Address;
			if (address.Equals(otherAddress))
			{
				string otherUrl = other.Url;
				if (this.Url == otherUrl)
				{
					result = true;
				}
			}
		}
		System.GC.KeepAlive(this);
		System.GC.KeepAlive(obj);
		return result;
	}
}
