/*
 * Wraps native feature-usage statistics records as managed partial classes. Each class is tagged
 * with a NativeStructInfo Id and backed by the native memory that GetNativeValue returns. Record
 * classes derive from the statistics bases ProductWindowShownData, UiStatisticsDataWithId,
 * AlertShownData or AlertActionData, or from HdpNetworkStatisticsData here, and expose a typed
 * pointer to their native layout. Plain structs derive directly from EkaStruct and get their own
 * constructors and ToNativePointer. Properties read or write native memory in place. Every Equals
 * override rejects null and foreign types, checks inherited state through base.Equals where a
 * record base exists, compares its own fields, and ends with GC.KeepAlive.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NativeTextBuffer = NativeLayouts.types.NativeTextBuffer;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	[NativeStructInfo(Id = 588915134u)]
	public partial class CompromisedFeatureWelcomeShownData : ProductWindowShownData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Reinterprets the address from GetNativeValue as this record's native layout without
		/// copying anything, so the pointer is only usable while this wrapper is kept alive.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.CompromisedFeatureWelcomeShownData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.CompromisedFeatureWelcomeShownData*)(GetNativeValue());
		}

		/// <summary>
		/// When this method crosses an interop boundary, the bool result is marshalled as a single
		/// byte rather than the default four-byte Win32 BOOL.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			// A null argument is never equal, and returns before any native memory is touched.
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			// The as cast also accepts any subclass of this type, so the comparison below covers
			// only the fields known at this level.
			var data = obj as CompromisedFeatureWelcomeShownData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// The && short-circuits, so the inherited part is checked first and this class's own
			// fields are read only when base.Equals returns true.
			returnValue = base.Equals(data) && (InnerControlIDForRegularPhonesListState == data.InnerControlIDForRegularPhonesListState);

			// Keeps both wrappers reachable up to this point, so the garbage collector cannot
			// collect them while the native memory behind their GetNativeValue addresses is still
			// being read by the comparisons above.
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 2761903293u)]
	public partial class CompromisedFeatureResultShownData : ProductWindowShownData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Same cast as in the other records: a view of the native
		/// CompromisedFeatureResultShownData layout at the wrapper's address, valid only while the
		/// wrapper lives.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.CompromisedFeatureResultShownData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.CompromisedFeatureResultShownData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			// Any other record type, including other ProductWindowShownData subclasses, fails this
			// cast and compares unequal.
			var data = obj as CompromisedFeatureResultShownData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// Equal only when the inherited window data matches and both records name the same
			// inner control.
			returnValue = base.Equals(data) && (InnerControlID == data.InnerControlID);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 2170535545u)]
	public partial class HdpNetworkStatisticsData : ProductWindowShownData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native HDP network record; HdpDeviceStatisticsData and
		/// HdpDetailedNetworkStatisticsData derive from this class.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.HdpNetworkStatisticsData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.HdpNetworkStatisticsData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			// A HdpDeviceStatisticsData or HdpDetailedNetworkStatisticsData argument also passes
			// this cast, so comparing from the base side ignores their extra fields.
			var data = obj as HdpNetworkStatisticsData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// This is the step that HdpDeviceStatisticsData and HdpDetailedNetworkStatisticsData
			// reach through their own base.Equals calls, so NetworkId is part of their equality
			// too.
			returnValue = base.Equals(data) && (NetworkId == data.NetworkId);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 3516578150u)]
	public partial class HdpUncontrolledNetworkStatisticsData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native uncontrolled-network record, which sits under
		/// UiStatisticsDataWithId rather than the window-shown base.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.HdpUncontrolledNetworkStatisticsData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.HdpUncontrolledNetworkStatisticsData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as HdpUncontrolledNetworkStatisticsData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// All three network attributes must match. For example, a public wired network never
			// equals a public wireless one with the same NetworkId.
			returnValue = base.Equals(data) && (NetworkId == data.NetworkId) && (IsPublicNetwork == data.IsPublicNetwork) && (IsWirelessNetwork == data.IsWirelessNetwork);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 2696154298u)]
	public partial class HdpDeviceStatisticsData : HdpNetworkStatisticsData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native HDP device record, which extends the HDP network record.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.HdpDeviceStatisticsData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.HdpDeviceStatisticsData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as HdpDeviceStatisticsData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// Equality chains upward: base.Equals runs HdpNetworkStatisticsData.Equals, which
			// checks its own base and NetworkId before DeviceType is compared here.
			returnValue = base.Equals(data) && (DeviceType == data.DeviceType);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 371595660u)]
	public partial class HdpDeviceUndefinedParameters : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Builds the wrapper from a holder alone and passes the same Id as the NativeStructInfo
		/// attribute, so the base knows which native struct it handles.
		/// </summary>
		internal HdpDeviceUndefinedParameters(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 371595660u)
		{
		}

		/// <summary>
		/// Wraps an existing native block at pointer, with owner given as its holder, tagged with
		/// this struct's Id.
		/// </summary>
		internal unsafe HdpDeviceUndefinedParameters(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 371595660u)
		{
		}

		/// <summary>
		/// Protected forms take the Id as a parameter, so a derived struct can pass its own Id
		/// through the same base constructors.
		/// </summary>
		protected unsafe HdpDeviceUndefinedParameters(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected HdpDeviceUndefinedParameters(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Returns the native flag struct at this wrapper's address, uncopied.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.HdpDeviceUndefinedParameters* ToNativePointer()
		{
			return (protection_statistics.feature_usage.HdpDeviceUndefinedParameters*)(GetNativeValue());
		}

		/// <summary>
		/// This flag sits at the very start of the native struct, since the accessors use the
		/// address from GetNativeValue with no offset.
		/// </summary>
		public unsafe bool IsDeviceNameUndefined
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any nonzero byte reads as true. For example, 0x01 and 0x02 both give true, and
				// only 0x00 gives false.
				var returnValue = *(byte*)GetNativeValue() != 0;
				GC.KeepAlive(this);
				return returnValue;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)GetNativeValue() = value;
				// Keeps the wrapper reachable until after the write, so its memory cannot be
				// collected while being written.
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as HdpDeviceUndefinedParameters;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// The four undefined-flags must all match. There is no base.Equals call here because
			// EkaStruct is not a statistics record.
			if ((IsDeviceNameUndefined == data.IsDeviceNameUndefined) && (IsDeviceTypeUndefined == data.IsDeviceTypeUndefined) && (IsDeviceVendorUndefined == data.IsDeviceVendorUndefined) && (IsDeviceOSUndefined == data.IsDeviceOSUndefined))
			{
				returnValue = true;
			}
			else
			{
				returnValue = false;
			}

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 1732859721u)]
	public partial class HdpDetailedDeviceStatisticsData : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Same holder-only construction as the other EkaStruct wrappers, fixed to this struct's
		/// Id.
		/// </summary>
		internal HdpDetailedDeviceStatisticsData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1732859721u)
		{
		}

		internal unsafe HdpDetailedDeviceStatisticsData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1732859721u)
		{
		}

		protected unsafe HdpDetailedDeviceStatisticsData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected HdpDetailedDeviceStatisticsData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Typed native view of the detailed device record, at the same address as the managed
		/// wrapper.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.HdpDetailedDeviceStatisticsData* ToNativePointer()
		{
			return (protection_statistics.feature_usage.HdpDetailedDeviceStatisticsData*)(GetNativeValue());
		}

		/// <summary>
		/// The device type text is the first member of the native struct, read and written at the
		/// wrapper's start address.
		/// </summary>
		public unsafe string DeviceType
		{
			get
			{
				// The string constructor copies the characters, so the returned value stays the
				// same even if the native buffer is rewritten later.
				var returnValue = new string(NativeModule.ReadNativeText((NativeTextBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return returnValue;
			}
			// The HDP statistics fill a new record's type, as its other texts are written.
			set
			{
				// Writes into the same native text buffer that the getter reads, so a get after a
				// set returns the new value.
				NativeModule.WriteNativeText((NativeTextBuffer*)GetNativeValue(), value);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as HdpDetailedDeviceStatisticsData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// The checks run left to right and stop at the first mismatch, so
			// DetectParamDetails.Equals is reached only when every earlier field, including the
			// initialized flag, is equal.
			if
				(
				(DeviceType == data.DeviceType) &&
				(DeviceVendor == data.DeviceVendor) &&
				(DeviceOs == data.DeviceOs) &&
				(DetectParamDetailsInitialized == data.DetectParamDetailsInitialized) &&
				(DetectParamDetails.Equals(data.DetectParamDetails)) &&
				(InnerControlRouterAdminPage == data.InnerControlRouterAdminPage) &&
				(InnerControlMainRouter == data.InnerControlMainRouter)
				)
			{
				returnValue = true;
			}
			else
			{
				returnValue = false;
			}

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 457227933u)]
	public partial class HdpDetailedNetworkStatisticsData : HdpNetworkStatisticsData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native detailed-network record, which extends HdpNetworkStatisticsData
		/// with device counts and per-device details.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.HdpDetailedNetworkStatisticsData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.HdpDetailedNetworkStatisticsData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as HdpDetailedNetworkStatisticsData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// The counts are compared before DevicesDetails, and SequenceEqual then matches the
			// details pairwise in order. The same devices listed in a different order make the
			// records unequal.
			returnValue = base.Equals(data) && (TotalDevices == data.TotalDevices) && (KnownDevices == data.KnownDevices) && (UnknownDevices == data.UnknownDevices) && (DevicesDetails.SequenceEqual(data.DevicesDetails));

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 1695185468u)]
	public partial class NotificationImportanceFilterChangedData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native record for a change to the notification importance filter.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.NotificationImportanceFilterChangedData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.NotificationImportanceFilterChangedData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as NotificationImportanceFilterChangedData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// Equal only when the inherited UiStatisticsDataWithId part matches and both record
			// the same Category.
			returnValue = base.Equals(data) && (Category == data.Category);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 1463936920u)]
	public partial class NotificationGroupTabChangedData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native record for a change of notification group tab.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.NotificationGroupTabChangedData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.NotificationGroupTabChangedData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as NotificationGroupTabChangedData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// Equality needs the same base data and the same GroupId.
			returnValue = base.Equals(data) && (GroupId == data.GroupId);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 691476132u)]
	public partial class SaasPromoAlertShownData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native SaaS promo alert record.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.SaasPromoAlertShownData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.SaasPromoAlertShownData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as SaasPromoAlertShownData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// IsFirstPromo is the only field this class adds to the comparison.
			returnValue = base.Equals(data) && (IsFirstPromo == data.IsFirstPromo);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 1691017861u)]
	public partial class SaasPromoAlertTutorialShownData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native promo-tutorial record.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.SaasPromoAlertTutorialShownData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.SaasPromoAlertTutorialShownData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as SaasPromoAlertTutorialShownData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// This class adds no fields of its own to the comparison, so equality is whatever
			// base.Equals decides, once the type check above has passed.
			returnValue = base.Equals(data);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 3532390746u)]
	public partial class TotalScanTaskData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native scan-task totals record.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.TotalScanTaskData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.TotalScanTaskData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as TotalScanTaskData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// All four task counters must match as well as the base data. For example, two records
			// with 5 finished tasks each still differ if one has 1 failed task and the other 0.
			if (base.Equals(data) && (FinishedTasks == data.FinishedTasks) && (FailedTasks == data.FailedTasks) && (NotStartedTasks == data.NotStartedTasks) && (TotalTasks == data.TotalTasks))
			{
				returnValue = true;
			}
			else
			{
				returnValue = false;
			}

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 600609315u)]
	public partial class AgentData : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Holder-only constructor, fixed to this agent struct's Id.
		/// </summary>
		internal AgentData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 600609315u)
		{
		}

		internal unsafe AgentData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 600609315u)
		{
		}

		protected unsafe AgentData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected AgentData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Typed native view of one agent entry, at the wrapper's address.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.AgentData* ToNativePointer()
		{
			return (protection_statistics.feature_usage.AgentData*)(GetNativeValue());
		}

		/// <summary>
		/// The agent name is read from a character buffer at the very start of the native struct.
		/// It is read-only, as no setter is shown.
		/// </summary>
		public unsafe string AgentName
		{
			get
			{
				// Each get builds a new managed string from the native characters, so two reads
				// return distinct but equal strings.
				var returnValue = new string(NativeModule.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return returnValue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as AgentData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// AgentName is compared as string content, case-sensitively, followed by the folder
			// count and the protection state.
			if ((AgentName == data.AgentName) && (FoldersCount == data.FoldersCount) && (AgentProtectionState == data.AgentProtectionState))
			{
				returnValue = true;
			}
			else
			{
				returnValue = false;
			}

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 838193903u)]
	public partial class AgentsListData : ProductWindowShownData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native agents-list record, shown as a product window.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.AgentsListData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.AgentsListData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as AgentsListData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// The agent lists must hold equal entries in the same order, compared one by one with
			// the element type's own Equals.
			returnValue = base.Equals(data) && (Agents.SequenceEqual(data.Agents));

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 2838272449u)]
	public partial class AgentSettingsActionData : UiStatisticsDataWithId, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native record for an action in an agent's settings.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.AgentSettingsActionData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.AgentSettingsActionData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as AgentSettingsActionData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// Equality needs the same base data and the same AgentName.
			returnValue = base.Equals(data) && (AgentName == data.AgentName);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 347998666u)]
	public partial class AgentResourceAccessRules : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Holder-only constructor, fixed to the resource-access rules Id.
		/// </summary>
		internal AgentResourceAccessRules(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 347998666u)
		{
		}

		internal unsafe AgentResourceAccessRules(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 347998666u)
		{
		}

		protected unsafe AgentResourceAccessRules(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected AgentResourceAccessRules(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Typed native view of one resource-access rule entry.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.AgentResourceAccessRules* ToNativePointer()
		{
			return (protection_statistics.feature_usage.AgentResourceAccessRules*)(GetNativeValue());
		}

		/// <summary>
		/// The access type is native text at the start of the struct, copied into a new managed
		/// string on each read.
		/// </summary>
		public unsafe string ResourceAccessType
		{
			get
			{
				var returnValue = new string(NativeModule.ReadNativeText((NativeTextBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return returnValue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as AgentResourceAccessRules;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// Compares only these two fields, with no base part, since EkaStruct is the direct
			// parent.
			returnValue = ((ResourceAccessType == data.ResourceAccessType) && (DefaultFolderSecurityLevel == data.DefaultFolderSecurityLevel));

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 1893959740u)]
	public partial class AgentDefaultFolderRules : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Holder-only constructor, fixed to the default-folder rules Id.
		/// </summary>
		internal AgentDefaultFolderRules(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1893959740u)
		{
		}

		internal unsafe AgentDefaultFolderRules(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1893959740u)
		{
		}

		protected unsafe AgentDefaultFolderRules(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected AgentDefaultFolderRules(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe protection_statistics.feature_usage.AgentDefaultFolderRules* ToNativePointer()
		{
			return (protection_statistics.feature_usage.AgentDefaultFolderRules*)(GetNativeValue());
		}

		/// <summary>
		/// The folder name is a character buffer at the start of the native struct, copied on every
		/// read.
		/// </summary>
		public unsafe string DefaultFolderName
		{
			get
			{
				var returnValue = new string(NativeModule.ReadNativeChars((NativeCharBuffer*)GetNativeValue()));
				GC.KeepAlive(this);
				return returnValue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as AgentDefaultFolderRules;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// ResourceAccessRules is compared pairwise in order after the folder name, so
			// identical rules listed in a different order compare unequal.
			returnValue = ((DefaultFolderName == data.DefaultFolderName) && (ResourceAccessRules.SequenceEqual(data.ResourceAccessRules)));

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 937593993u)]
	public partial class AgentSettingsData : ProductWindowShownData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native agent-settings window record.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.AgentSettingsData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.AgentSettingsData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as AgentSettingsData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// DefaultFolderList is compared in order, alongside the separate default and custom
			// folder counts. A mismatch in any of them, or in the inherited window data, makes the
			// records unequal.
			returnValue = base.Equals(data) && (AgentName == data.AgentName) && (AgentProtectionState == data.AgentProtectionState) && (AgentSecurityLevel == data.AgentSecurityLevel) && (DefaultFolderList.SequenceEqual(data.DefaultFolderList)) && (DefaultFolderCount == data.DefaultFolderCount) && (CustomFolderCount == data.CustomFolderCount);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 3319033449u)]
	public partial class AgentAlertShownData : AlertShownData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native agent alert record, which extends AlertShownData.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.AgentAlertShownData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.AgentAlertShownData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as AgentAlertShownData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// Equality needs the same alert base data, the same agent and the same resource access
			// type.
			returnValue = base.Equals(data) && (AgentName == data.AgentName) && (ResourceAccessType == data.ResourceAccessType);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

	[NativeStructInfo(Id = 2444987060u)]
	public partial class AgentAlertActionData : AlertActionData, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// Typed view of the native record for an action taken on an agent alert, which extends
		/// AlertActionData.
		/// </summary>
		internal unsafe protection_statistics.feature_usage.AgentAlertActionData* GetNativeUiStatisticsDataPointer()
		{
			return (protection_statistics.feature_usage.AgentAlertActionData*)(GetNativeValue());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}

			var data = obj as AgentAlertActionData;
			if (ReferenceEquals(data, null))
			{
				return false;
			}

			bool returnValue;

			// Beyond the alert-action base, the agent, the access type and the remember flag must
			// all match. For example, the same action taken once with RememberFlag set and once
			// without gives unequal records.
			returnValue = base.Equals(data) && (AgentName == data.AgentName) && (ResourceAccessType == data.ResourceAccessType) && (RememberFlag == data.RememberFlag);

			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			GC.KeepAlive(this);
			return returnValue;
		}

	}

}
