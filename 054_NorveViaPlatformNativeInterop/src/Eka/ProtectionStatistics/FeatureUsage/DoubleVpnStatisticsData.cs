/*
 * Wraps a native double-VPN statistics record and exposes three text fields that can be both read
 * and written in place. Reads and writes go through v(), which reinterprets the holder's native
 * value as this record's layout. The adaptive variant extends this type and reuses its protected
 * constructor and its equality.
 */
using System;
using System.Runtime.CompilerServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.GeneratedCode;
using protection_statistics;
using protection_statistics.feature_usage;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

[NativeStructInfo(Id = 3348858835U)]
public class DoubleVpnStatisticsData : UiStatisticsDataWithId, IUnknownStruct
{
	public DoubleVpnStatisticsData() { }

	/// <summary>
	/// Tags the wrapper with this type's own id; derived types use the protected overload below so
	/// they can supply theirs instead.
	/// </summary>
	internal unsafe DoubleVpnStatisticsData(IStructHolder owner, void* pointer) : base(owner, pointer, 3348858835u)
	{
	}

	/// <summary>
	/// Lets subclasses such as the adaptive variant pass their own id while keeping this layout for
	/// the shared fields.
	/// </summary>
	protected unsafe DoubleVpnStatisticsData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
	{
	}

	/// <summary>
	/// The pointer is raw, so the wrapper must stay reachable for as long as the pointer is used,
	/// which is why the setters and Equals call GC.KeepAlive.
	/// </summary>
	internal unsafe global::protection_statistics.feature_usage.DoubleVpnStatisticsData* v()
	{
		return (global::protection_statistics.feature_usage.DoubleVpnStatisticsData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// The three text fields sit at offsets 96, 128 and 160, each 32 bytes after the one before;
	/// the getter and the setter of a field must use the same offset.
	/// </summary>
	public unsafe string EnterLocation
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 96L)));
		// The statistics events fill the record in place (a native-text writer, a stand-in here).
		set { Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)v() + 96L), value); GC.KeepAlive(this); }
	}

	public unsafe string ExitLocation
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
		if (!(obj is DoubleVpnStatisticsData doubleVpnStatisticsData))
		{
			return false;
		}
		// The locations are compared before the provider, and a difference in the inherited data
		// skips all three reads.
		bool result = base.Equals(doubleVpnStatisticsData) && EnterLocation == doubleVpnStatisticsData.EnterLocation && ExitLocation == doubleVpnStatisticsData.ExitLocation && VpnProvider == doubleVpnStatisticsData.VpnProvider;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
