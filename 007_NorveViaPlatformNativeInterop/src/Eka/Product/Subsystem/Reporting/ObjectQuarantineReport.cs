/*
 * Defines managed wrappers for quarantine and sandbox report records, together with the ObjectInfo
 * structure. Each report class derives from ReportRecord and adds a ToNativePointer cast plus an
 * Equals that calls base.Equals first and then compares its own fields. Because && short-circuits,
 * the remaining native reads are skipped as soon as one field differs. ObjectInfo reads its path
 * directly from native memory and compares Path, Md5 and Sha256. Every Equals calls GC.KeepAlive
 * on both operands, so neither wrapper can be collected while its memory is being read.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.NativeStructs.UnionOperations;
#pragma warning disable 108, 114, 1591
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	#region Classes
	
	[NativeStructInfo(Id = 1554794802)]
	public partial class ObjectQuarantineRestoreFailReport : ReportRecord, IUnknownStruct
	{
		/// <summary>
		/// Reinterprets the address from GetNativeValue as the native restore-fail record, giving
		/// internal callers a typed pointer with no copy.
		/// </summary>
		internal unsafe product.subsystem.reporting.ObjectQuarantineRestoreFailReport* ToNativePointer() => (product.subsystem.reporting.ObjectQuarantineRestoreFailReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as ObjectQuarantineRestoreFailReport;
			if (_obj == null)
				return false;
			// Restore-fail reports are equal only when the ReportRecord part, Result and both
			// paths all agree; a base mismatch returns false before any field of this class is
			// read.
			var equal = base.Equals(_obj) && Result == _obj.Result && ObjectPath == _obj.ObjectPath && ObjectRestorePath == _obj.ObjectRestorePath;
			System.GC.KeepAlive(this);
			// obj is kept alive as well as this, because _obj's properties were read through its
			// native address above.
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 3415829771)]
	public partial class ObjectQuarantineDeleteSuccessReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.ObjectQuarantineDeleteSuccessReport* ToNativePointer() => (product.subsystem.reporting.ObjectQuarantineDeleteSuccessReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as ObjectQuarantineDeleteSuccessReport;
			if (_obj == null)
				return false;
			// Only ObjectPath is added to the base comparison, so two delete-success reports for
			// the same path with equal base fields are equal.
			var equal = base.Equals(_obj) && ObjectPath == _obj.ObjectPath;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 2397803973)]
	public partial class ObjectQuarantineDeleteFailReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.ObjectQuarantineDeleteFailReport* ToNativePointer() => (product.subsystem.reporting.ObjectQuarantineDeleteFailReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as ObjectQuarantineDeleteFailReport;
			if (_obj == null)
				return false;
			// Adds Result to the delete-success rule and checks it before ObjectPath, so a
			// differing Result skips the path read.
			var equal = base.Equals(_obj) && Result == _obj.Result && ObjectPath == _obj.ObjectPath;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	
	[NativeStructInfo(Id = 699358695)]
	public partial class ObjectInfo : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Holder-only form: passes the holder and the ObjectInfo id to the base, with no native
		/// address.
		/// </summary>
		internal ObjectInfo(IStructHolder holder) : base(holder, 699358695)
		{
		}

		/// <summary>
		/// Wraps the memory at pointer, passing owner to the base along with it.
		/// </summary>
		internal unsafe ObjectInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 699358695)
		{
		}

		protected unsafe ObjectInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected ObjectInfo(IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe product.subsystem.reporting.ObjectInfo* GetNativePointer() => (product.subsystem.reporting.ObjectInfo*)(GetNativeValue()
		);

		public unsafe string Path
		{
			get
			{
				// Reads the character buffer at the structure's address and copies it into a new
				// managed string on every access.
				var r = new string(Module1.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
				System.GC.KeepAlive(this);
				return r;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as ObjectInfo;
			if (_obj == null)
				return false;
			// Path uses ordinal, case-sensitive ==, so "C:\a.exe" and "c:\a.exe" are not equal
			// even when Md5 and Sha256 match.
			var equal = Path == _obj.Path && Md5 == _obj.Md5 && Sha256 == _obj.Sha256;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 3667788404)]
	public partial class SandboxRequestReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxRequestReport* ToNativePointer() => (product.subsystem.reporting.SandboxRequestReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxRequestReport;
			if (_obj == null)
				return false;
			// User and ObjectInfo are compared with Equals rather than ==, so nested wrappers are
			// matched by content; for an ObjectInfo of the class above, this means Path, Md5 and
			// Sha256.
			var equal = base.Equals(_obj) && MultitaskId == _obj.MultitaskId && User.Equals(_obj.User) && ObjectInfo.Equals(_obj.ObjectInfo);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 2735312531)]
	public partial class SandboxInternalErrorReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxInternalErrorReport* ToNativePointer() => (product.subsystem.reporting.SandboxInternalErrorReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxInternalErrorReport;
			if (_obj == null)
				return false;
			// After the base comparison, error reports compare RequestUri, ErrorCode and
			// Description; no user or object data is involved.
			var equal = base.Equals(_obj) && RequestUri == _obj.RequestUri && ErrorCode == _obj.ErrorCode && Description == _obj.Description;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 2439958231)]
	public partial class SandboxResultByCacheReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxResultByCacheReport* ToNativePointer() => (product.subsystem.reporting.SandboxResultByCacheReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxResultByCacheReport;
			if (_obj == null)
				return false;
			// Compares the same fields as a sandbox request plus ScanResult, which is checked
			// before the nested User and ObjectInfo comparisons.
			var equal = base.Equals(_obj) && MultitaskId == _obj.MultitaskId && ScanResult == _obj.ScanResult && User.Equals(_obj.User) && ObjectInfo.Equals(_obj.ObjectInfo);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	/// <summary>
	/// This class is not partial and declares no fields of its own, so its equality depends
	/// entirely on ReportRecord.Equals.
	/// </summary>
	[NativeStructInfo(Id = 2940738564)]
	public class SandboxLocalCachePurgedReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxLocalCachePurgedReport* ToNativePointer() => (product.subsystem.reporting.SandboxLocalCachePurgedReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxLocalCachePurgedReport;
			if (_obj == null)
				return false;
			var equal = base.Equals(_obj);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 3422148336)]
	public partial class SandboxTaskSubmitSucceededReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxTaskSubmitSucceededReport* ToNativePointer() => (product.subsystem.reporting.SandboxTaskSubmitSucceededReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxTaskSubmitSucceededReport;
			if (_obj == null)
				return false;
			// Compares the same fields as SandboxRequestReport, yet the two types are never equal
			// to each other, because the as cast yields null for a request report.
			var equal = base.Equals(_obj) && MultitaskId == _obj.MultitaskId && User.Equals(_obj.User) && ObjectInfo.Equals(_obj.ObjectInfo);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 2055780690)]
	public partial class SandboxTaskSubmitFailedReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxTaskSubmitFailedReport* ToNativePointer() => (product.subsystem.reporting.SandboxTaskSubmitFailedReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxTaskSubmitFailedReport;
			if (_obj == null)
				return false;
			// Description takes the place of ObjectInfo, so two failed submits for different
			// objects with the same id, user and description are equal.
			var equal = base.Equals(_obj) && MultitaskId == _obj.MultitaskId && User.Equals(_obj.User) && Description == _obj.Description;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 14395131)]
	public partial class SandboxQueueSizeExceededReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxQueueSizeExceededReport* ToNativePointer() => (product.subsystem.reporting.SandboxQueueSizeExceededReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxQueueSizeExceededReport;
			if (_obj == null)
				return false;
			// All four storage and queue fields must match after the base comparison, and they are
			// read in the order written.
			var equal = base.Equals(_obj) && MultitaskStorageSize == _obj.MultitaskStorageSize && MultitaskStorageSizeLimit == _obj.MultitaskStorageSizeLimit && MultiTaskQueueSize == _obj.MultiTaskQueueSize && SsbMultitasksPath == _obj.SsbMultitasksPath;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 91417054)]
	public partial class SandboxWrongCertificateReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxWrongCertificateReport* ToNativePointer() => (product.subsystem.reporting.SandboxWrongCertificateReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxWrongCertificateReport;
			if (_obj == null)
				return false;
			// The pinned and server hashes are compared position by position, so two reports with
			// the two values swapped are unequal unless the hashes are identical.
			var equal = base.Equals(_obj) && PinnedCertPublicKeyHash == _obj.PinnedCertPublicKeyHash && ServerCertPublicKeyHash == _obj.ServerCertPublicKeyHash;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	[NativeStructInfo(Id = 2492451420)]
	public partial class SandboxNodeUnavailableReport : ReportRecord, IUnknownStruct
	{
		internal unsafe product.subsystem.reporting.SandboxNodeUnavailableReport* ToNativePointer() => (product.subsystem.reporting.SandboxNodeUnavailableReport*)(GetNativeValue()
		);

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var _obj = obj as SandboxNodeUnavailableReport;
			if (_obj == null)
				return false;
			// Applies the same RequestUri and Description rule as the internal-error report, but
			// without ErrorCode.
			var equal = base.Equals(_obj) && RequestUri == _obj.RequestUri && Description == _obj.Description;
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return equal;
		}
	}
	#endregion
}
