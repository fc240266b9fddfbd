/*
 * Wraps native reporting structs in managed classes, each tagged with a numeric Id that its
 * constructors pass to the EkaStruct base. The accessors and pointer helpers all start from the
 * address returned by GetNativeValue. They cast it either to the matching native struct pointer or
 * to a primitive at the start of the struct. The Equals overrides form a chain: each checks for
 * null and for type, calls base.Equals for inherited fields, then compares its own fields,
 * stopping at the first mismatch. After the native reads, GC.KeepAlive keeps the wrappers
 * reachable so they are not collected before the comparison finishes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.IO;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 3962528855u)]
	public partial class PreventionProfileReport : ProfileReport, IUnknownStruct
	{
		/// <summary>
		/// The cast only reinterprets the address; the pointer's native type comes from this class,
		/// not from anything stored in the memory.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.PreventionProfileReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.PreventionProfileReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// A null argument is never equal, and it returns before any native memory is read.
			if (obj == null)
			{
				return false;
			}
			// `as` yields null for unrelated types, which fail below. Derived report types pass
			// and are compared only on the fields known at this level, so a
			// PreventionAccessBlockedReport passed here matches when its ProfileReport fields
			// match.
			PreventionProfileReport preventionProfileReport = obj as PreventionProfileReport;
			if (preventionProfileReport == null)
			{
				return false;
			}
			// This level adds no fields, so equality is exactly the ProfileReport comparison.
			bool result = base.Equals(preventionProfileReport);
			// Keeps both wrappers reachable until base.Equals has finished reading native memory
			// through them; otherwise the collector may treat them as dead once their last managed
			// use is past.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 3650022777u)]
	public partial class PreventionSettings : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Holder-only form, tagged with the same Id as the NativeStructInfo attribute and given no
		/// explicit pointer.
		/// </summary>
		internal PreventionSettings(IStructHolder holder)
			: base(holder, 3650022777u)
		{
		}

		/// <summary>
		/// Wraps an existing native struct at pointer; owner and this class's Id go to the base
		/// together.
		/// </summary>
		internal unsafe PreventionSettings(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3650022777u)
		{
		}

		/// <summary>
		/// The protected forms let a derived class pass its own Id instead of this class's Id.
		/// </summary>
		protected unsafe PreventionSettings(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		/// <summary>
		/// Holder-only counterpart of the protected pointer constructor above.
		/// </summary>
		protected PreventionSettings(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// Typed view of the same address that BlockedObjectsChanged reads and writes as a single
		/// byte.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.PreventionSettings* PreventionSettingsNativePointer()
		{
			return (global::product.subsystem.reporting.PreventionSettings*)(void*)GetNativeValue();
		}

		/// <summary>
		/// Stored as one byte at offset 0 of the native struct.
		/// </summary>
		public unsafe bool BlockedObjectsChanged
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true: 1 and 0xFF (-1 as sbyte) both give true, and
				// only 0 gives false.
				bool result = *(sbyte*)GetNativeValue() != 0;
				GC.KeepAlive(this);
				return result;
			}
			// The setter writes exactly 1 or 0, so a value set here reads back unchanged.
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(sbyte*)GetNativeValue() = (sbyte)(value ? 1 : 0);
				// Keeps the wrapper alive until the write through the raw pointer is done.
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// Null is never equal to a settings struct.
			if (obj == null)
			{
				return false;
			}
			// Derived types also pass this cast and are compared on these two values only.
			PreventionSettings preventionSettings = obj as PreventionSettings;
			if (preventionSettings == null)
			{
				return false;
			}
			// Compares the flag first; && skips the Options read when the flags differ.
			// base.Equals is not called, so equality rests only on these two values.
			bool result = BlockedObjectsChanged == preventionSettings.BlockedObjectsChanged && Options == preventionSettings.Options;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 3732359950u)]
	public partial class PreventionProfileSettingsReport : PreventionProfileReport, IUnknownStruct
	{
		/// <summary>
		/// Typed pointer to the settings report, which holds the profile header plus a Settings
		/// member.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.PreventionProfileSettingsReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.PreventionProfileSettingsReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			PreventionProfileSettingsReport preventionProfileSettingsReport = obj as PreventionProfileSettingsReport;
			if (preventionProfileSettingsReport == null)
			{
				return false;
			}
			// Inherited profile fields come first, then Settings through its Equals override.
			// Because && short-circuits, Settings is read only when the base fields already match.
			bool result = base.Equals(preventionProfileSettingsReport) && Settings.Equals(preventionProfileSettingsReport.Settings);
			// Both wrappers must outlive the Settings comparison, which reads native memory
			// through them.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 3495980604u)]
	public partial class ProcessInfo : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Holder-only form, using this class's Id.
		/// </summary>
		internal ProcessInfo(IStructHolder holder)
			: base(holder, 3495980604u)
		{
		}

		/// <summary>
		/// Pointer form: wraps an existing native ProcessInfo owned through owner.
		/// </summary>
		internal unsafe ProcessInfo(IStructHolder owner, void* pointer)
			: base(owner, pointer, 3495980604u)
		{
		}

		/// <summary>
		/// Lets a derived class keep the pointer form with its own Id.
		/// </summary>
		protected unsafe ProcessInfo(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		/// <summary>
		/// Holder-only form for derived classes with their own Id.
		/// </summary>
		protected ProcessInfo(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// Same address that Pid reads, typed as the native ProcessInfo.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.ProcessInfo* ProcessInfoNativePointer()
		{
			return (global::product.subsystem.reporting.ProcessInfo*)(void*)GetNativeValue();
		}

		/// <summary>
		/// The process id is stored as a 32-bit value at offset 0.
		/// </summary>
		public unsafe uint Pid
		{
			get
			{
				uint result = *(uint*)GetNativeValue();
				GC.KeepAlive(this);
				return result;
			}
			// The int cast keeps the bit pattern, so 4294967295 is stored as -1 and reads back
			// through the uint getter as 4294967295.
			set
			{
				*(int*)GetNativeValue() = (int)value;
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ProcessInfo processInfo = obj as ProcessInfo;
			if (processInfo == null)
			{
				return false;
			}
			// Pid goes first as a cheap integer check. The path, name and hash properties follow
			// in order, and each is read only if every earlier one matched.
			bool result = Pid == processInfo.Pid && ImagePath == processInfo.ImagePath && FileName == processInfo.FileName && OriginalFileName == processInfo.OriginalFileName && Md5 == processInfo.Md5 && Sha256 == processInfo.Sha256;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 2429780598u)]
	public partial class PreventionProcessStartBlockedReport : PreventionProfileReport, IUnknownStruct
	{
		/// <summary>
		/// Process-start report that shares the PreventionProfileReport header and adds the blocked
		/// process plus the Sco and Kl values.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.PreventionProcessStartBlockedReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.PreventionProcessStartBlockedReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Unrelated types fail here; derived types pass and are compared on the fields listed
			// below.
			PreventionProcessStartBlockedReport preventionProcessStartBlockedReport = obj as PreventionProcessStartBlockedReport;
			if (preventionProcessStartBlockedReport == null)
			{
				return false;
			}
			// BlockedProcessInfo is compared through Equals, so its own type decides what counts
			// as equal; Sco and Kl use ==. Evaluation stops at the first part that differs.
			bool result = base.Equals(preventionProcessStartBlockedReport) && BlockedProcessInfo.Equals(preventionProcessStartBlockedReport.BlockedProcessInfo) && Sco == preventionProcessStartBlockedReport.Sco && Kl == preventionProcessStartBlockedReport.Kl;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 1575561602u)]
	public partial class FileInfo : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Holder-only form, using this class's Id.
		/// </summary>
		internal FileInfo(IStructHolder holder)
			: base(holder, 1575561602u)
		{
		}

		/// <summary>
		/// Pointer form over an existing native FileInfo.
		/// </summary>
		internal unsafe FileInfo(IStructHolder owner, void* pointer)
			: base(owner, pointer, 1575561602u)
		{
		}

		/// <summary>
		/// Protected pointer form that takes a derived class's Id.
		/// </summary>
		protected unsafe FileInfo(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		/// <summary>
		/// Protected holder-only form that takes a derived class's Id.
		/// </summary>
		protected FileInfo(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}

		/// <summary>
		/// Typed view of the address whose start holds the Sha256 char buffer.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.FileInfo* FileInfoNativePointer()
		{
			return (global::product.subsystem.reporting.FileInfo*)(void*)GetNativeValue();
		}

		/// <summary>
		/// Read-only here: the hash text sits in a native char buffer at offset 0.
		/// </summary>
		public unsafe string Sha256
		{
			get
			{
				// A new managed string is built on every get, so each read allocates and shows the
				// current native contents.
				string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)(void*)GetNativeValue()));
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			FileInfo fileInfo = obj as FileInfo;
			if (fileInfo == null)
			{
				return false;
			}
			// Sha256 is compared first. Each read of it builds two new strings, and && skips the
			// Md5 and FilePath reads once it differs.
			bool result = Sha256 == fileInfo.Sha256 && Md5 == fileInfo.Md5 && FilePath == fileInfo.FilePath;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 498521407u)]
	public partial class PreventionAccessBlockedReport : PreventionProfileReport, IUnknownStruct
	{
		/// <summary>
		/// Access-blocked report, the base for the object- and script-blocked reports below, which
		/// compare nothing beyond it.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.PreventionAccessBlockedReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.PreventionAccessBlockedReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			PreventionAccessBlockedReport preventionAccessBlockedReport = obj as PreventionAccessBlockedReport;
			if (preventionAccessBlockedReport == null)
			{
				return false;
			}
			// Order: inherited profile fields, then ProcessInfo and FileInfo through their Equals
			// overrides, then Sco and Kl. `this.` makes clear that the properties are meant, not
			// the types with the same names.
			bool result = base.Equals(preventionAccessBlockedReport) && this.ProcessInfo.Equals(preventionAccessBlockedReport.ProcessInfo) && this.FileInfo.Equals(preventionAccessBlockedReport.FileInfo) && Sco == preventionAccessBlockedReport.Sco && Kl == preventionAccessBlockedReport.Kl;
			// Keeps the wrappers alive across the nested Equals calls, which also read native
			// memory.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 645973018u)]
	public partial class PreventionObjectBlockedReport : PreventionAccessBlockedReport, IUnknownStruct
	{
		/// <summary>
		/// Object-blocked report; it adds no compared fields to the access-blocked report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.PreventionObjectBlockedReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.PreventionObjectBlockedReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			PreventionObjectBlockedReport preventionObjectBlockedReport = obj as PreventionObjectBlockedReport;
			if (preventionObjectBlockedReport == null)
			{
				return false;
			}
			// Equality is the access-blocked comparison unchanged, so two object-blocked reports
			// match when their process, file, Sco and Kl values match.
			bool result = base.Equals(preventionObjectBlockedReport);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 1218878370u)]
	public partial class PreventionScriptExecutionBlockedReport : PreventionAccessBlockedReport, IUnknownStruct
	{
		/// <summary>
		/// Script-execution-blocked report; like the object-blocked one, it reuses the
		/// access-blocked comparison.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.PreventionScriptExecutionBlockedReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.PreventionScriptExecutionBlockedReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			PreventionScriptExecutionBlockedReport preventionScriptExecutionBlockedReport = obj as PreventionScriptExecutionBlockedReport;
			if (preventionScriptExecutionBlockedReport == null)
			{
				return false;
			}
			// Nothing is compared beyond PreventionAccessBlockedReport.Equals.
			bool result = base.Equals(preventionScriptExecutionBlockedReport);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 1864469335u)]
	public partial class SystemAuditSelfDefenceReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Self-defence audit report built on SystemAuditBaseReport.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditSelfDefenceReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditSelfDefenceReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditSelfDefenceReport systemAuditSelfDefenceReport = obj as SystemAuditSelfDefenceReport;
			if (systemAuditSelfDefenceReport == null)
			{
				return false;
			}
			// `this.` makes clear that the Object property is meant rather than the System.Object
			// type. The module path and function code are checked before it.
			bool result = base.Equals(systemAuditSelfDefenceReport) && CallingModulePath == systemAuditSelfDefenceReport.CallingModulePath && CalledFunctionCode == systemAuditSelfDefenceReport.CalledFunctionCode && this.Object == systemAuditSelfDefenceReport.Object;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 4248613306u)]
	public partial class SystemAuditNetActivityReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Network-activity audit report built on SystemAuditBaseReport.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditNetActivityReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditNetActivityReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditNetActivityReport systemAuditNetActivityReport = obj as SystemAuditNetActivityReport;
			if (systemAuditNetActivityReport == null)
			{
				return false;
			}
			// Two reports with the same target, account and frequency counts but different watch
			// times compare unequal, because both PreviousWatchTime and CurrentWatchTime are part
			// of the check.
			bool result = base.Equals(systemAuditNetActivityReport) && TargetServer == systemAuditNetActivityReport.TargetServer && Account == systemAuditNetActivityReport.Account && SuspiciousFrequencyTimes == systemAuditNetActivityReport.SuspiciousFrequencyTimes && SuspiciousFrequencyPeriodInMinutes == systemAuditNetActivityReport.SuspiciousFrequencyPeriodInMinutes && PreviousWatchTime == systemAuditNetActivityReport.PreviousWatchTime && CurrentWatchTime == systemAuditNetActivityReport.CurrentWatchTime;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 3987909305u)]
	public partial class SystemAuditConnectionBrokenReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Connection-broken audit report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditConnectionBrokenReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditConnectionBrokenReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditConnectionBrokenReport systemAuditConnectionBrokenReport = obj as SystemAuditConnectionBrokenReport;
			if (systemAuditConnectionBrokenReport == null)
			{
				return false;
			}
			// Beyond the base report, only the target server and the reason decide equality.
			bool result = base.Equals(systemAuditConnectionBrokenReport) && TargetServer == systemAuditConnectionBrokenReport.TargetServer && Reason == systemAuditConnectionBrokenReport.Reason;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 344627267u)]
	public partial class HttpConnectionBreakingReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// HTTP connection-breaking report built on SystemAuditBaseReport.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.HttpConnectionBreakingReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.HttpConnectionBreakingReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			HttpConnectionBreakingReport httpConnectionBreakingReport = obj as HttpConnectionBreakingReport;
			if (httpConnectionBreakingReport == null)
			{
				return false;
			}
			// Address is the only member here compared through Equals; Protocol, Url, Client, Tls
			// and Proxy use ==. `this.` marks Protocol as the property.
			bool result = base.Equals(httpConnectionBreakingReport) && this.Protocol == httpConnectionBreakingReport.Protocol && Address.Equals(httpConnectionBreakingReport.Address) && Url == httpConnectionBreakingReport.Url && Client == httpConnectionBreakingReport.Client && Tls == httpConnectionBreakingReport.Tls && Proxy == httpConnectionBreakingReport.Proxy;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 3129378981u)]
	public partial class SystemAuditRestoringFromBackupReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Restore-from-backup audit report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditRestoringFromBackupReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditRestoringFromBackupReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditRestoringFromBackupReport systemAuditRestoringFromBackupReport = obj as SystemAuditRestoringFromBackupReport;
			if (systemAuditRestoringFromBackupReport == null)
			{
				return false;
			}
			// `this.Result` names the property; the file path is compared first.
			bool result = base.Equals(systemAuditRestoringFromBackupReport) && FilePath == systemAuditRestoringFromBackupReport.FilePath && this.Result == systemAuditRestoringFromBackupReport.Result;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 227327691u)]
	public partial class SystemAuditLicensingProdStateReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Licensing product-state audit report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditLicensingProdStateReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditLicensingProdStateReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditLicensingProdStateReport systemAuditLicensingProdStateReport = obj as SystemAuditLicensingProdStateReport;
			if (systemAuditLicensingProdStateReport == null)
			{
				return false;
			}
			// The activation error info and code are compared before the product state, and the
			// check stops at the first difference.
			bool result = base.Equals(systemAuditLicensingProdStateReport) && ActivationErrorInfo == systemAuditLicensingProdStateReport.ActivationErrorInfo && ActivationError == systemAuditLicensingProdStateReport.ActivationError && this.ProductState == systemAuditLicensingProdStateReport.ProductState;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 2483337221u)]
	public partial class SystemAuditLicensingVerdictReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Licensing verdict report, the base for the days-to-expiry, days-to-removal,
		/// subscription-date and grace reports below, each of which adds one field.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditLicensingVerdictReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditLicensingVerdictReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditLicensingVerdictReport systemAuditLicensingVerdictReport = obj as SystemAuditLicensingVerdictReport;
			if (systemAuditLicensingVerdictReport == null)
			{
				return false;
			}
			// The activation error fields come first, then the verdict and the license name.
			bool result = base.Equals(systemAuditLicensingVerdictReport) && ActivationErrorInfo == systemAuditLicensingVerdictReport.ActivationErrorInfo && ActivationError == systemAuditLicensingVerdictReport.ActivationError && LicenseVerdict == systemAuditLicensingVerdictReport.LicenseVerdict && LicenseName == systemAuditLicensingVerdictReport.LicenseName;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 340915687u)]
	public partial class SystemAuditLicensingDaysExpReport : SystemAuditLicensingVerdictReport, IUnknownStruct
	{
		/// <summary>
		/// Days-to-expiration report on top of the verdict report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditLicensingDaysExpReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditLicensingDaysExpReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditLicensingDaysExpReport systemAuditLicensingDaysExpReport = obj as SystemAuditLicensingDaysExpReport;
			if (systemAuditLicensingDaysExpReport == null)
			{
				return false;
			}
			// Two reports with identical verdict fields but DaysTillExpiration of 5 and 6 differ
			// only in this last check, and they compare unequal.
			bool result = base.Equals(systemAuditLicensingDaysExpReport) && DaysTillExpiration == systemAuditLicensingDaysExpReport.DaysTillExpiration;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 1028064171u)]
	public partial class SystemAuditLicensingDaysRemReport : SystemAuditLicensingVerdictReport, IUnknownStruct
	{
		/// <summary>
		/// Days-to-removal report on top of the verdict report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditLicensingDaysRemReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditLicensingDaysRemReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditLicensingDaysRemReport systemAuditLicensingDaysRemReport = obj as SystemAuditLicensingDaysRemReport;
			if (systemAuditLicensingDaysRemReport == null)
			{
				return false;
			}
			// The verdict comparison runs first; DaysTillRemoval is read only if it passes.
			bool result = base.Equals(systemAuditLicensingDaysRemReport) && DaysTillRemoval == systemAuditLicensingDaysRemReport.DaysTillRemoval;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 2420492691u)]
	public partial class SystemAuditLicensingSubsExpDateReport : SystemAuditLicensingVerdictReport, IUnknownStruct
	{
		/// <summary>
		/// Subscription-expiration-date report on top of the verdict report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditLicensingSubsExpDateReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditLicensingSubsExpDateReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditLicensingSubsExpDateReport systemAuditLicensingSubsExpDateReport = obj as SystemAuditLicensingSubsExpDateReport;
			if (systemAuditLicensingSubsExpDateReport == null)
			{
				return false;
			}
			// Equal only when the verdict fields and KeyExpirationDate all match.
			bool result = base.Equals(systemAuditLicensingSubsExpDateReport) && KeyExpirationDate == systemAuditLicensingSubsExpDateReport.KeyExpirationDate;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 1818443281u)]
	public partial class SystemAuditLicensingDaysGraceExpReport : SystemAuditLicensingVerdictReport, IUnknownStruct
	{
		/// <summary>
		/// Grace-period report on top of the verdict report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditLicensingDaysGraceExpReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditLicensingDaysGraceExpReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditLicensingDaysGraceExpReport systemAuditLicensingDaysGraceExpReport = obj as SystemAuditLicensingDaysGraceExpReport;
			if (systemAuditLicensingDaysGraceExpReport == null)
			{
				return false;
			}
			// DaysTillGraceExpiration is the only field added to the verdict comparison.
			bool result = base.Equals(systemAuditLicensingDaysGraceExpReport) && DaysTillGraceExpiration == systemAuditLicensingDaysGraceExpReport.DaysTillGraceExpiration;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 114499064u)]
	public partial class SystemAuditAuthorizationReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Authorization audit report built on SystemAuditBaseReport.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditAuthorizationReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditAuthorizationReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditAuthorizationReport systemAuditAuthorizationReport = obj as SystemAuditAuthorizationReport;
			if (systemAuditAuthorizationReport == null)
			{
				return false;
			}
			// Reason, then the Result property (qualified with `this.`), after the base fields.
			bool result = base.Equals(systemAuditAuthorizationReport) && Reason == systemAuditAuthorizationReport.Reason && this.Result == systemAuditAuthorizationReport.Result;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 1222602914u)]
	public partial class SystemAuditTokenAccessReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Token-access audit report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditTokenAccessReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditTokenAccessReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditTokenAccessReport systemAuditTokenAccessReport = obj as SystemAuditTokenAccessReport;
			if (systemAuditTokenAccessReport == null)
			{
				return false;
			}
			// Only Reason is added to the base comparison.
			bool result = base.Equals(systemAuditTokenAccessReport) && Reason == systemAuditTokenAccessReport.Reason;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 1528869263u)]
	public partial class SystemAuditKsnAccessibilityReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Accessibility audit report built on SystemAuditBaseReport.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.SystemAuditKsnAccessibilityReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.SystemAuditKsnAccessibilityReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			SystemAuditKsnAccessibilityReport systemAuditKsnAccessibilityReport = obj as SystemAuditKsnAccessibilityReport;
			if (systemAuditKsnAccessibilityReport == null)
			{
				return false;
			}
			// The Url and the additional info text are compared after the base fields.
			bool result = base.Equals(systemAuditKsnAccessibilityReport) && Url == systemAuditKsnAccessibilityReport.Url && AdditionalInfo == systemAuditKsnAccessibilityReport.AdditionalInfo;
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
	[NativeStructInfo(Id = 1020419050u)]
	public partial class KartInstallFailedReport : SystemAuditBaseReport, IUnknownStruct
	{
		/// <summary>
		/// Install-failure report built on SystemAuditBaseReport.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.KartInstallFailedReport* ToNativePointer()
		{
			return (global::product.subsystem.reporting.KartInstallFailedReport*)(void*)GetNativeValue();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			KartInstallFailedReport kartInstallFailedReport = obj as KartInstallFailedReport;
			if (kartInstallFailedReport == null)
			{
				return false;
			}
			// Equal when the base fields match and the Result property, qualified with `this.`,
			// matches.
			bool result = base.Equals(kartInstallFailedReport) && this.Result == kartInstallFailedReport.Result;
			// Keeps both wrappers alive until the last native read above has finished.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return result;
		}
	}
}
