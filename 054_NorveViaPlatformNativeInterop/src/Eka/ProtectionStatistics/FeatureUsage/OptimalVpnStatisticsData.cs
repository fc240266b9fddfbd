/*
 * Wraps a native optimal-VPN statistics record with three text fields that can be read and written
 * in place. It mirrors the double-VPN layout at offsets 96, 128 and 160, and it has a protected
 * constructor so derived types can supply their own id. Equality defers to the id data first and
 * then compares the three texts.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.GeneratedCode;
using protection_statistics;
using protection_statistics.feature_usage;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

[NativeStructInfo(Id = 2632148375U)]
public class OptimalVpnStatisticsData : UiStatisticsDataWithId, IUnknownStruct
{
	public OptimalVpnStatisticsData() { }

	/// <summary>
	/// Attaches the wrapper to existing native memory and records this type's own id.
	/// </summary>
	internal unsafe OptimalVpnStatisticsData(IStructHolder owner, void* pointer) : base(owner, pointer, 2632148375u)
	{
	}

	/// <summary>
	/// Derived records go through this overload so that their id is stored in place of this type's.
	/// </summary>
	protected unsafe OptimalVpnStatisticsData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
	{
	}

	/// <summary>
	/// The returned pointer is raw and is not kept alive by anything, so every use must be followed
	/// by a KeepAlive on the wrapper.
	/// </summary>
	internal unsafe global::protection_statistics.feature_usage.OptimalVpnStatisticsData* v()
	{
		return (global::protection_statistics.feature_usage.OptimalVpnStatisticsData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// Location, Category and VpnProvider lie at 96, 128 and 160, 32 bytes apart; each getter reads
	/// at the same offset that its setter writes.
	/// </summary>
	public unsafe string Location
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 96L)));
		// The statistics events fill the record in place (a native-text writer, a stand-in here).
		set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)v() + 96L), value); GC.KeepAlive(this); }
	}

	public unsafe string Category
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 128L)));
		// The statistics events fill the record in place (a native-text writer, a stand-in here).
		set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)v() + 128L), value); GC.KeepAlive(this); }
	}

	public unsafe string VpnProvider
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 160L)));
		// The statistics events fill the record in place (a native-text writer, a stand-in here).
		set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)v() + 160L), value); GC.KeepAlive(this); }
	}

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is OptimalVpnStatisticsData optimalVpnStatisticsData))
		{
			return false;
		}
		// A difference in the inherited id data skips all three text reads.
		bool result = base.Equals(optimalVpnStatisticsData) && Location == optimalVpnStatisticsData.Location && Category == optimalVpnStatisticsData.Category && VpnProvider == optimalVpnStatisticsData.VpnProvider;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
