// The fields of the statistics records in FeatureUsage.cs that their Equals and the UI's event factories read
// and set. The layout is inferred, not known, except where a repeat .g.cs file of the record gives the
// offsets: own fields follow the base record (UiStatisticsDataWithId ends at 96, AlertShownData and
// AlertActionData at 128, ProductWindowShownData at 144, as the .g.cs files place their first fields), in
// the order the code reads them; text fields take 32 bytes.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage
{
	// ProductWindowShownData fields end at 144
	public partial class CompromisedFeatureWelcomeShownData
	{
		public unsafe string InnerControlIDForRegularPhonesListState
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 144))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 144), value); GC.KeepAlive(this); }
		}
	}

	public partial class CompromisedFeatureResultShownData
	{
		public unsafe string InnerControlID
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 144))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 144), value); GC.KeepAlive(this); }
		}
	}

	public partial class HdpNetworkStatisticsData
	{
		public unsafe string NetworkId
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 144))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 144), value); GC.KeepAlive(this); }
		}
	}

	// UiStatisticsDataWithId fields end at 96
	public partial class HdpNetworkFoundAlertData
	{
		public unsafe string Severity
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96), value); GC.KeepAlive(this); }
		}

		public unsafe string NetworkId
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128), value); GC.KeepAlive(this); }
		}

		public unsafe bool IsPublicNetwork
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 160) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 160) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}

		public unsafe bool IsWirelessNetwork
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 161) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 161) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}
	}

	public partial class HdpUncontrolledNetworkStatisticsData
	{
		public unsafe string NetworkId
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96), value); GC.KeepAlive(this); }
		}

		public unsafe bool IsPublicNetwork
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 128) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 128) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}

		public unsafe bool IsWirelessNetwork
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 129) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 129) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}
	}

	// after HdpNetworkStatisticsData.NetworkId
	public partial class HdpDeviceStatisticsData
	{
		public unsafe string DeviceType
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 176))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 176), value); GC.KeepAlive(this); }
		}
	}

	// four one-byte flags, IsDeviceNameUndefined at 0
	public partial class HdpDeviceUndefinedParameters
	{
		/// <summary>A new native record, filled through the setters.</summary>
		public HdpDeviceUndefinedParameters()
		{
		}


		public unsafe bool IsDeviceTypeUndefined
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 1) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 1) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}

		public unsafe bool IsDeviceVendorUndefined
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 2) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 2) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}

		public unsafe bool IsDeviceOSUndefined
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 3) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 3) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}
	}

	// DeviceType at 0, then the fields in the order Equals reads them
	public partial class HdpDetailedDeviceStatisticsData
	{
		/// <summary>A new native record, filled through the setters.</summary>
		public HdpDetailedDeviceStatisticsData()
		{
		}


		public unsafe string DeviceVendor
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32), value); GC.KeepAlive(this); }
		}

		public unsafe string DeviceOs
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 64), value); GC.KeepAlive(this); }
		}

		public unsafe bool DetectParamDetailsInitialized
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 96) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 96) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}

		/// <summary>The nested flags (4 bytes at 97); the setter copies the given record's flags in.</summary>
		public unsafe HdpDeviceUndefinedParameters DetectParamDetails
		{
			get { var returnValue = new HdpDeviceUndefinedParameters(m_holder, (byte*)GetNativeValue() + 97); GC.KeepAlive(this); return returnValue; }
			set { Buffer.MemoryCopy(value.GetNativeValue(), (byte*)GetNativeValue() + 97, 4, 4); GC.KeepAlive(value); GC.KeepAlive(this); }
		}

		public unsafe string InnerControlRouterAdminPage
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 104))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 104), value); GC.KeepAlive(this); }
		}

		public unsafe string InnerControlMainRouter
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 136))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 136), value); GC.KeepAlive(this); }
		}
	}

	// after HdpNetworkStatisticsData.NetworkId
	public partial class HdpDetailedNetworkStatisticsData
	{
		public unsafe int TotalDevices
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 176); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 176) = value; GC.KeepAlive(this); }
		}

		public unsafe int KnownDevices
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 180); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 180) = value; GC.KeepAlive(this); }
		}

		public unsafe int UnknownDevices
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 184); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 184) = value; GC.KeepAlive(this); }
		}

		public unsafe IList<HdpDetailedDeviceStatisticsData> DevicesDetails
		{
			get { var returnValue = new HdpDetailedDeviceStatisticsDataList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 192)); GC.KeepAlive(this); return returnValue; }
		}
	}

	public partial class NotificationImportanceFilterChangedData
	{
		public unsafe string Category
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96), value); GC.KeepAlive(this); }
		}
	}

	public partial class NotificationGroupTabChangedData
	{
		public unsafe string GroupId
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96), value); GC.KeepAlive(this); }
		}
	}

	// the struct factory (ContructFactory.cs) makes it over a native record
	public partial class SaasPromoAlertShownData
	{
		public SaasPromoAlertShownData()
		{
		}

		internal unsafe SaasPromoAlertShownData(IStructHolder owner, void* pointer) : base(owner, pointer, 691476132u)
		{
		}

		public unsafe bool IsFirstPromo
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 96) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 96) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}
	}

	// the struct factory (ContructFactory.cs) makes it over a native record
	public partial class SaasPromoAlertTutorialShownData
	{
		public SaasPromoAlertTutorialShownData()
		{
		}

		internal unsafe SaasPromoAlertTutorialShownData(IStructHolder owner, void* pointer) : base(owner, pointer, 1691017861u)
		{
		}
	}

	// four 4-byte counters in the order Equals reads them
	public partial class TotalScanTaskData
	{
		public unsafe int FinishedTasks
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 96); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 96) = value; GC.KeepAlive(this); }
		}

		public unsafe int FailedTasks
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 100); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 100) = value; GC.KeepAlive(this); }
		}

		public unsafe int NotStartedTasks
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 104); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 104) = value; GC.KeepAlive(this); }
		}

		public unsafe int TotalTasks
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 108); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 108) = value; GC.KeepAlive(this); }
		}
	}

	// AgentName at 0
	public partial class AgentData
	{
		public unsafe int FoldersCount
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 32); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 32) = value; GC.KeepAlive(this); }
		}

		public unsafe string AgentProtectionState
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40))); GC.KeepAlive(this); return returnValue; }
		}
	}

	public partial class AgentsListData
	{
		public unsafe IList<AgentData> Agents
		{
			get { var returnValue = new AgentDataList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 144)); GC.KeepAlive(this); return returnValue; }
		}
	}

	public partial class AgentSettingsActionData
	{
		public unsafe string AgentName
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 96))); GC.KeepAlive(this); return returnValue; }
		}
	}

	// offset as AgentResourceAccessRules.g.cs gives it
	public partial class AgentResourceAccessRules
	{
		public unsafe string DefaultFolderSecurityLevel
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 32))); GC.KeepAlive(this); return returnValue; }
		}
	}

	// offset as AgentDefaultFolderRules.g.cs gives it
	public partial class AgentDefaultFolderRules
	{
		public unsafe IList<AgentResourceAccessRules> ResourceAccessRules
		{
			get { var returnValue = new AgentResourceAccessRulesList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 32)); GC.KeepAlive(this); return returnValue; }
		}
	}

	// offsets as AgentSettingsData.g.cs gives them
	public partial class AgentSettingsData
	{
		public unsafe string AgentName
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 144))); GC.KeepAlive(this); return returnValue; }
		}

		public unsafe string AgentProtectionState
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 176))); GC.KeepAlive(this); return returnValue; }
		}

		public unsafe string AgentSecurityLevel
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 208))); GC.KeepAlive(this); return returnValue; }
		}

		public unsafe IList<AgentDefaultFolderRules> DefaultFolderList
		{
			get { var returnValue = new AgentDefaultFolderRulesList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 240)); GC.KeepAlive(this); return returnValue; }
		}

		public unsafe int DefaultFolderCount
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 256); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 256) = value; GC.KeepAlive(this); }
		}

		public unsafe int CustomFolderCount
		{
			get { var returnValue = *(int*)((byte*)GetNativeValue() + 260); GC.KeepAlive(this); return returnValue; }
			set { *(int*)((byte*)GetNativeValue() + 260) = value; GC.KeepAlive(this); }
		}
	}

	// offsets as AgentAlertShownData.g.cs gives them
	public partial class AgentAlertShownData
	{
		public unsafe string AgentName
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128), value); GC.KeepAlive(this); }
		}

		public unsafe string ResourceAccessType
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160), value); GC.KeepAlive(this); }
		}
	}

	// offsets as AgentAlertActionData.g.cs gives them
	public partial class AgentAlertActionData
	{
		public unsafe string AgentName
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 128), value); GC.KeepAlive(this); }
		}

		public unsafe string ResourceAccessType
		{
			get { var returnValue = new string(NativeModule.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160))); GC.KeepAlive(this); return returnValue; }
			set { NativeModule.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 160), value); GC.KeepAlive(this); }
		}

		public unsafe bool RememberFlag
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { var returnValue = *((byte*)GetNativeValue() + 192) != 0; GC.KeepAlive(this); return returnValue; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { *((byte*)GetNativeValue() + 192) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
		}
	}

	// The list over a native vector of HdpDetailedDeviceStatisticsData records, as the other record lists are made.
	internal sealed class HdpDetailedDeviceStatisticsDataList : VectorWrapperBase<HdpDetailedDeviceStatisticsData>
	{
		public HdpDetailedDeviceStatisticsDataList(IStructHolder holder) : base(holder) { }

		public override void Add(HdpDetailedDeviceStatisticsData item)
		{
			InsertImpl(Count, item);
		}

		public override void Insert(int index, HdpDetailedDeviceStatisticsData item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException(nameof(index));
			InsertImpl(index, item);
		}
	}

	// The list over a native vector of AgentData records, as the other record lists are made.
	internal sealed class AgentDataList : VectorWrapperBase<AgentData>
	{
		public AgentDataList(IStructHolder holder) : base(holder) { }

		public override void Add(AgentData item)
		{
			InsertImpl(Count, item);
		}

		public override void Insert(int index, AgentData item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException(nameof(index));
			InsertImpl(index, item);
		}
	}

	// The list over a native vector of AgentResourceAccessRules records, as the other record lists are made.
	internal sealed class AgentResourceAccessRulesList : VectorWrapperBase<AgentResourceAccessRules>
	{
		public AgentResourceAccessRulesList(IStructHolder holder) : base(holder) { }

		public override void Add(AgentResourceAccessRules item)
		{
			InsertImpl(Count, item);
		}

		public override void Insert(int index, AgentResourceAccessRules item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException(nameof(index));
			InsertImpl(index, item);
		}
	}

	// The list over a native vector of AgentDefaultFolderRules records, as the other record lists are made.
	internal sealed class AgentDefaultFolderRulesList : VectorWrapperBase<AgentDefaultFolderRules>
	{
		public AgentDefaultFolderRulesList(IStructHolder holder) : base(holder) { }

		public override void Add(AgentDefaultFolderRules item)
		{
			InsertImpl(Count, item);
		}

		public override void Insert(int index, AgentDefaultFolderRules item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException(nameof(index));
			InsertImpl(index, item);
		}
	}
}
