/*
 * Managed wrappers over native report structures of the reporting subsystem, each tagged with a
 * numeric struct id and reaching its native memory through GetNativeValue. Most derive from
 * ReportRecord or ProfileReport. Some form chains, such as ObjectQuarantineReport to
 * ObjectQuarantineSuccessReport to its EDR and sandbox variants. Each Equals therefore delegates
 * to its base first and then compares only the fields its own level adds. The two EkaStruct-based
 * types, ModifyInstallationResult and NetworkIsolationSettings, read and write a 32-bit field at
 * offset zero of their native block directly. Every Equals ends with GC.KeepAlive calls so the
 * wrappers stay reachable until their native-backed values have been read.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
	[NativeStructInfo(Id = 1020705742U)]
	public partial class CloudControlApplicationReport : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Reinterprets the untyped native block as the generated native struct of the same name.
		/// The cast does no type check, so the typed pointer is only as valid as the memory
		/// GetNativeValue returns.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.CloudControlApplicationReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.CloudControlApplicationReport*)GetNativeValue());
		}

		/// <summary>
		/// The return marshals as a one-byte boolean. Equality is by value: the inherited
		/// ReportRecord fields must match, then Application, Verdict, ServiceName and GroupName,
		/// checked in that order and stopping at the first mismatch.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			// The as-cast yields null for any object that is not this type or a subclass of it, so
			// comparing with an unrelated report returns false instead of throwing.
			CloudControlApplicationReport? rhs = obj as CloudControlApplicationReport;
			if (rhs == null)
			{
				return false;
			}
			
			// eqStatus stays false unless every nested check passes. Because a mismatch does not
			// return early, execution still reaches the KeepAlive calls below.
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				if (Application.Equals(rhs.Application))
				{
					if (Verdict == rhs.Verdict)
					{
						// The rhs string is read into a local, then compared with ==. That
						// compares contents ordinally and case-sensitively; two null strings count
						// as equal, while null against an empty string does not.
						string sValue11 = rhs.ServiceName;
						if (ServiceName == sValue11)
						{
							string sValue12 = rhs.GroupName;
							if (GroupName == sValue12)
							{
								eqStatus = true;
							}
						}
					}
				}
			}
			// Keeps both wrappers reachable until every property read above has finished, so
			// neither can be collected while its native memory is still being read.
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 2295107481U)]
	public partial class CloudControlNetworkReport : ReportRecord, IUnknownStruct
	{
		
		/// <summary>
		/// Same unchecked cast as the other wrappers, giving code in this assembly a typed pointer
		/// to the native network report.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.CloudControlNetworkReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.CloudControlNetworkReport*)GetNativeValue());
		}

		/// <summary>
		/// Compares the base fields, then Verdict, ServiceName, GroupName and Url. Unlike
		/// CloudControlApplicationReport, no Application value takes part.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			CloudControlNetworkReport? rhs = obj as CloudControlNetworkReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				if (Verdict == rhs.Verdict)
				{
					string sValue11 = rhs.ServiceName;
					if (ServiceName == sValue11)
					{
						string sValue12 = rhs.GroupName;
						if (GroupName == sValue12)
						{
							string sValue13 = rhs.Url;
							if (Url == sValue13)
							{
								eqStatus = true;
							}
						}
					}
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// Adds no compared fields of its own, so Equals reduces to a type check plus ProfileReport's
	/// comparison.
	/// </summary>
	[NativeStructInfo(Id = 2969741591U)]
	public class CloudControlProfileReport : ProfileReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.CloudControlProfileReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.CloudControlProfileReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			CloudControlProfileReport? rhs = obj as CloudControlProfileReport;
			if (rhs == null)
			{
				return false;
			}
			
			// With no own fields, the result is exactly the base comparison. The as-cast above
			// still rejects a plain ProfileReport or a different profile report type.
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 2863752256U)]
	public partial class WipeObjectDeletionReport : ReportRecord, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.WipeObjectDeletionReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.WipeObjectDeletionReport*)GetNativeValue());
		}

		/// <summary>
		/// Matches when the base fields, TaskProfileName, User, OperationResult, ObjectType,
		/// ObjectName and SessionId all agree.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			WipeObjectDeletionReport? rhs = obj as WipeObjectDeletionReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				string sValue21 = rhs.TaskProfileName;
				if (TaskProfileName == sValue21)
				{
					// User is compared by calling its Equals, so what counts as an equal user is
					// decided by that type rather than by reference identity here.
					if (User.Equals(rhs.User))
					{
						if (OperationResult == rhs.OperationResult)
						{
							if (ObjectType == rhs.ObjectType)
							{
								string sValue24 = rhs.ObjectName;
								if (ObjectName == sValue24)
								{
									if (SessionId == rhs.SessionId)
									{
										eqStatus = true;
									}
								}
							}
						}
					}
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 3740248178U)]
	public partial class WipeStatisticsReport : ReportRecord, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.WipeStatisticsReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.WipeStatisticsReport*)GetNativeValue());
		}

		/// <summary>
		/// Shares TaskProfileName, User and SessionId with WipeObjectDeletionReport but compares
		/// the three counters instead. For example, two reports differing only in TotalDeleted, 5
		/// versus 6, are unequal.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			WipeStatisticsReport? rhs = obj as WipeStatisticsReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				string sValue21 = rhs.TaskProfileName;
				if (TaskProfileName == sValue21)
				{
					if (User.Equals(rhs.User))
					{
						if (TotalProcessed == rhs.TotalProcessed)
						{
							if (TotalDeleted == rhs.TotalDeleted)
							{
								if (TotalFailedToDelete == rhs.TotalFailedToDelete)
								{
									if (SessionId == rhs.SessionId)
									{
										eqStatus = true;
									}
								}
							}
						}
					}
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// Like CloudControlProfileReport, this profile report adds no compared fields; equality is the
	/// type check plus ProfileReport's comparison.
	/// </summary>
	[NativeStructInfo(Id = 2655580730U)]
	public class WipeProfileReport : ProfileReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.WipeProfileReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.WipeProfileReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			WipeProfileReport? rhs = obj as WipeProfileReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 1921946823U)]
	public partial class IocScannerProfileReport : ProfileReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.IocScannerProfileReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.IocScannerProfileReport*)GetNativeValue());
		}

		/// <summary>
		/// Beyond ProfileReport's fields, only TaskDescription is compared.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			IocScannerProfileReport? rhs = obj as IocScannerProfileReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				string sValue21 = rhs.TaskDescription;
				if (TaskDescription == sValue21)
				{
					eqStatus = true;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 1982233177U)]
	public partial class IocScannerReport : ReportRecord, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.IocScannerReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.IocScannerReport*)GetNativeValue());
		}

		/// <summary>
		/// After the base fields, compares User, then SessionId, then TaskDescription, stopping at
		/// the first difference.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			IocScannerReport? rhs = obj as IocScannerReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				if (User.Equals(rhs.User))
				{
					if (SessionId == rhs.SessionId)
					{
						string sValue21 = rhs.TaskDescription;
						if (TaskDescription == sValue21)
						{
							eqStatus = true;
						}
					}
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 3878536829U)]
	public partial class ModifyInstallationResult : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Construction from a holder alone passes the fixed id 3878536829, the same number as this
		/// class's NativeStructInfo attribute, to EkaStruct.
		/// </summary>
		internal ModifyInstallationResult(IStructHolder holder) : base(holder, 3878536829U) { }
		/// <summary>
		/// This overload takes an existing native pointer together with its owner rather than only
		/// a holder.
		/// </summary>
		internal unsafe ModifyInstallationResult(IStructHolder owner, void* pointer) : base(owner, pointer, 3878536829U) { }
		/// <summary>
		/// The protected overloads let a derived struct pass its own id instead of 3878536829.
		/// </summary>
		protected unsafe ModifyInstallationResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected ModifyInstallationResult(IStructHolder holder, uint id) : base(holder, id) { }

		/// <summary>
		/// Named GetNativePointer here, whereas the ReportRecord-based wrappers use
		/// ToNativePointer; both perform the same unchecked cast.
		/// </summary>
		internal unsafe global::product.subsystem.reporting.ModifyInstallationResult* GetNativePointer()
		{
			return ((global::product.subsystem.reporting.ModifyInstallationResult*)GetNativeValue());
		}

		/// <summary>
		/// Code occupies the first four bytes of the native block. The getter reads them as a
		/// signed int and reinterprets the bits as uint, so a stored -1 is returned as 4294967295.
		/// In the default unchecked context the setter reverses this, storing 4294967295 as the bit
		/// pattern of -1.
		/// </summary>
		public unsafe uint Code
		{
			get
			{
				int iValue = *(int*)(GetNativeValue());
				// KeepAlive after the dereference keeps the wrapper alive until the raw pointer is
				// no longer in use.
				System.GC.KeepAlive(this);
				return (uint)iValue;
			}
			set
			{
				*(int*)(GetNativeValue()) = (int)value;
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Compares only the raw Code bits and Description. Unlike the ReportRecord types, there is
		/// no base.Equals call, so EkaStruct-level state is not part of equality.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			ModifyInstallationResult? rhs = obj as ModifyInstallationResult;
			if (rhs == null)
			{
				return false;
			}
			
			// Reads offset zero directly instead of going through Code. Comparing the signed ints
			// gives the same answer as comparing the uint values, because the cast keeps the bits.
			int this_val_1 = *(int*)(GetNativeValue());
			System.GC.KeepAlive(this);
			int rhs_val_1 = *(int*)(rhs.GetNativeValue());
			// Each raw read is followed by its own KeepAlive, so each wrapper stays reachable
			// through its own dereference.
			System.GC.KeepAlive(rhs);
			
			bool eqStatus = false;
			if (this_val_1 == rhs_val_1)
			{
				string sValue11 = rhs.Description;
				if (Description == sValue11)
				{
					eqStatus = true;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 812151018U)]
	public partial class ModifyInstallationReport : ReportRecord, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.ModifyInstallationReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.ModifyInstallationReport*)GetNativeValue());
		}

		/// <summary>
		/// Requires the base fields, then User, then Result to match, with each nested value
		/// compared through its own Equals.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			ModifyInstallationReport? rhs = obj as ModifyInstallationReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				if (User.Equals(rhs.User))
				{
					if (Result.Equals(rhs.Result))
					{
						eqStatus = true;
					}
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// Carries no compared fields beyond ReportRecord, so two instances are equal when the base
	/// comparison succeeds.
	/// </summary>
	[NativeStructInfo(Id = 2037999897U)]
	public class QuarantineStorageFullReport : ReportRecord, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.QuarantineStorageFullReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.QuarantineStorageFullReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			QuarantineStorageFullReport? rhs = obj as QuarantineStorageFullReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// Same shape as QuarantineStorageFullReport. Because the two classes derive from ReportRecord
	/// separately, the as-cast keeps a full-storage report from equalling a threshold report even
	/// when their base fields match.
	/// </summary>
	[NativeStructInfo(Id = 254000579U)]
	public class QuarantineStorageThresholdReport : ReportRecord, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.QuarantineStorageThresholdReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.QuarantineStorageThresholdReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			QuarantineStorageThresholdReport? rhs = obj as QuarantineStorageThresholdReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 2869967333U)]
	public partial class NetworkIsolationReport : ReportRecord, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.NetworkIsolationReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.NetworkIsolationReport*)GetNativeValue());
		}

		/// <summary>
		/// Only ClientId is compared beyond the ReportRecord fields.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			NetworkIsolationReport? rhs = obj as NetworkIsolationReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				if (ClientId == rhs.ClientId)
				{
					eqStatus = true;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 147323275U)]
	public partial class NetworkIsolationSettings : EkaStruct, IUnknownStruct
	{
		/// <summary>
		/// Holder-only construction uses id 147323275, matching the attribute on this class; the
		/// protected overloads let subclasses supply another id.
		/// </summary>
		internal NetworkIsolationSettings(IStructHolder holder) : base(holder, 147323275U) { }
		internal unsafe NetworkIsolationSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 147323275U) { }
		protected unsafe NetworkIsolationSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
		protected NetworkIsolationSettings(IStructHolder holder, uint id) : base(holder, id) { }

		internal unsafe global::product.subsystem.reporting.NetworkIsolationSettings* GetNativePointer()
		{
			return ((global::product.subsystem.reporting.NetworkIsolationSettings*)GetNativeValue());
		}

		/// <summary>
		/// IsolationDuration is the 32-bit value at offset zero, read as int and exposed as uint.
		/// The setter writes the same bits back, just as ModifyInstallationResult.Code does.
		/// </summary>
		public unsafe uint IsolationDuration
		{
			get
			{
				int iValue = *(int*)(GetNativeValue());
				System.GC.KeepAlive(this);
				return (uint)iValue;
			}
			set
			{
				*(int*)(GetNativeValue()) = (int)value;
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Compares IsolationDuration and then RulesChanged through the properties. No base
		/// comparison is made, so only these two values decide equality.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override unsafe bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			NetworkIsolationSettings? rhs = obj as NetworkIsolationSettings;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (IsolationDuration == rhs.IsolationDuration)
			{
				if (RulesChanged == rhs.RulesChanged)
				{
					eqStatus = true;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 3061690952U)]
	public partial class NetworkIsolationProfileSettingsReport : ProfileReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.NetworkIsolationProfileSettingsReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.NetworkIsolationProfileSettingsReport*)GetNativeValue());
		}

		/// <summary>
		/// After ProfileReport's fields, the embedded Settings must be equal through its own
		/// Equals.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			NetworkIsolationProfileSettingsReport? rhs = obj as NetworkIsolationProfileSettingsReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				if (Settings.Equals(rhs.Settings))
				{
					eqStatus = true;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 3408830485U)]
	public partial class ObjectQuarantineReport : ReportRecord, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.ObjectQuarantineReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.ObjectQuarantineReport*)GetNativeValue());
		}

		/// <summary>
		/// Serves as the base for the EDR and sandbox quarantine reports below. After the
		/// ReportRecord fields it compares FilePath, both hash strings, User and TaskDescription.
		/// Hashes are compared exactly, so the same digest written in different letter case counts
		/// as different.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			ObjectQuarantineReport? rhs = obj as ObjectQuarantineReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				string sValue21 = rhs.FilePath;
				if (FilePath == sValue21)
				{
					string sValue22 = rhs.Md5FileHash;
					if (Md5FileHash == sValue22)
					{
						string sValue23 = rhs.Sha256FileHash;
						if (Sha256FileHash == sValue23)
						{
							if (User.Equals(rhs.User))
							{
								string sValue25 = rhs.TaskDescription;
								if (TaskDescription == sValue25)
								{
									eqStatus = true;
								}
							}
						}
					}
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 4280863904U)]
	public partial class ObjectQuarantineSuccessReport : ObjectQuarantineReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.ObjectQuarantineSuccessReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.ObjectQuarantineSuccessReport*)GetNativeValue());
		}

		/// <summary>
		/// Adds one more check, SkipResponseReason, on top of ObjectQuarantineReport's comparison,
		/// which itself covers the ReportRecord fields.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			ObjectQuarantineSuccessReport? rhs = obj as ObjectQuarantineSuccessReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				if (SkipResponseReason == rhs.SkipResponseReason)
				{
					eqStatus = true;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// Derives from ObjectQuarantineSuccessReport without new compared fields. Its equality comes
	/// entirely from the chain ReportRecord, ObjectQuarantineReport and
	/// ObjectQuarantineSuccessReport.
	/// </summary>
	[NativeStructInfo(Id = 184721798U)]
	public class EDRObjectQuarantineSuccessReport : ObjectQuarantineSuccessReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.EDRObjectQuarantineSuccessReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.EDRObjectQuarantineSuccessReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			EDRObjectQuarantineSuccessReport? rhs = obj as EDRObjectQuarantineSuccessReport;
			if (rhs == null)
			{
				return false;
			}
			
			// base.Equals runs ObjectQuarantineSuccessReport's checks, so SkipResponseReason and
			// all quarantine fields take part.
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 1534979801U)]
	public partial class EDRObjectQuarantineFailReport : ObjectQuarantineReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.EDRObjectQuarantineFailReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.EDRObjectQuarantineFailReport*)GetNativeValue());
		}

		/// <summary>
		/// The fail variant derives from ObjectQuarantineReport directly, so SkipResponseReason
		/// plays no part; Result is compared instead.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			EDRObjectQuarantineFailReport? rhs = obj as EDRObjectQuarantineFailReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				if (Result == rhs.Result)
				{
					eqStatus = true;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// No added fields; equality comes from the ObjectQuarantineSuccessReport chain, including
	/// SkipResponseReason.
	/// </summary>
	[NativeStructInfo(Id = 2402260399U)]
	public class EDRObjectQuarantineDeleteReport : ObjectQuarantineSuccessReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.EDRObjectQuarantineDeleteReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.EDRObjectQuarantineDeleteReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			EDRObjectQuarantineDeleteReport? rhs = obj as EDRObjectQuarantineDeleteReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// Same as the delete report: no own fields, so the success-report chain alone decides
	/// equality.
	/// </summary>
	[NativeStructInfo(Id = 608290175U)]
	public class EDRObjectQuarantineDeleteOnRebootReport : ObjectQuarantineSuccessReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.EDRObjectQuarantineDeleteOnRebootReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.EDRObjectQuarantineDeleteOnRebootReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			EDRObjectQuarantineDeleteOnRebootReport? rhs = obj as EDRObjectQuarantineDeleteOnRebootReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// The sandbox success variant mirrors EDRObjectQuarantineSuccessReport and adds nothing to the
	/// comparison.
	/// </summary>
	[NativeStructInfo(Id = 473471978U)]
	public class SandboxObjectQuarantineSuccessReport : ObjectQuarantineSuccessReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.SandboxObjectQuarantineSuccessReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.SandboxObjectQuarantineSuccessReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			SandboxObjectQuarantineSuccessReport? rhs = obj as SandboxObjectQuarantineSuccessReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 2859074183U)]
	public partial class SandboxObjectQuarantineFailReport : ObjectQuarantineReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.SandboxObjectQuarantineFailReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.SandboxObjectQuarantineFailReport*)GetNativeValue());
		}

		/// <summary>
		/// Mirrors EDRObjectQuarantineFailReport: the quarantine fields inherited from
		/// ObjectQuarantineReport, plus Result.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			SandboxObjectQuarantineFailReport? rhs = obj as SandboxObjectQuarantineFailReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				if (Result == rhs.Result)
				{
					eqStatus = true;
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// No own compared fields; equality is the ObjectQuarantineSuccessReport comparison behind the
	/// type check.
	/// </summary>
	[NativeStructInfo(Id = 44808753U)]
	public class SandboxObjectQuarantineDeleteReport : ObjectQuarantineSuccessReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.SandboxObjectQuarantineDeleteReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.SandboxObjectQuarantineDeleteReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			SandboxObjectQuarantineDeleteReport? rhs = obj as SandboxObjectQuarantineDeleteReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	/// <summary>
	/// Like the other delete variants, it relies wholly on the success-report chain for equality.
	/// </summary>
	[NativeStructInfo(Id = 3957917732U)]
	public class SandboxObjectQuarantineDeleteOnRebootReport : ObjectQuarantineSuccessReport, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.SandboxObjectQuarantineDeleteOnRebootReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.SandboxObjectQuarantineDeleteOnRebootReport*)GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			SandboxObjectQuarantineDeleteOnRebootReport? rhs = obj as SandboxObjectQuarantineDeleteOnRebootReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = base.Equals(rhs);
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

	[NativeStructInfo(Id = 3190249132U)]
	public partial class ObjectQuarantineRestoreSuccessReport : ReportRecord, IUnknownStruct
	{
		
		internal unsafe global::product.subsystem.reporting.ObjectQuarantineRestoreSuccessReport* ToNativePointer()
		{
			return ((global::product.subsystem.reporting.ObjectQuarantineRestoreSuccessReport*)GetNativeValue());
		}

		/// <summary>
		/// Derives from ReportRecord, not from ObjectQuarantineReport, so after the base fields it
		/// compares ObjectPath and then ObjectRestorePath rather than FilePath and hashes.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object? obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			ObjectQuarantineRestoreSuccessReport? rhs = obj as ObjectQuarantineRestoreSuccessReport;
			if (rhs == null)
			{
				return false;
			}
			
			bool eqStatus = false;
			if (base.Equals(rhs))
			{
				string sValue21 = rhs.ObjectPath;
				if (ObjectPath == sValue21)
				{
					string sValue22 = rhs.ObjectRestorePath;
					if (ObjectRestorePath == sValue22)
					{
						eqStatus = true;
					}
				}
			}
			System.GC.KeepAlive(this);
			System.GC.KeepAlive(obj);
			System.GC.KeepAlive(this);
			return eqStatus;
		}
	}

}
#nullable restore
