/*
 * Wraps a native adaptive double-VPN statistics record and adds one read-only text field,
 * Initiator, to the double-VPN fields it inherits. Equality checks the inherited fields first and
 * only then compares Initiator.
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

[NativeStructInfo(Id = 826275799U)]
public class AdaptiveOnDoubleVpnStatisticsData : DoubleVpnStatisticsData, IUnknownStruct
{
	public AdaptiveOnDoubleVpnStatisticsData() { }

	/// <summary>
	/// Passes this type's own id through the parent's protected constructor, so the wrapper carries
	/// the derived id and not the plain double-VPN one.
	/// </summary>
	internal unsafe AdaptiveOnDoubleVpnStatisticsData(IStructHolder owner, void* pointer) : base(owner, pointer, 826275799u)
	{
	}

	internal unsafe global::protection_statistics.feature_usage.AdaptiveOnDoubleVpnStatisticsData* v()
	{
		return (global::protection_statistics.feature_usage.AdaptiveOnDoubleVpnStatisticsData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// Initiator sits at offset 192, right after the parent's last 32-byte text field at 160 (160 +
	/// 32 = 192), and each read builds a new managed string.
	/// </summary>
	public unsafe string Initiator => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 192L)));

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is AdaptiveOnDoubleVpnStatisticsData adaptiveOnDoubleVpnStatisticsData))
		{
			return false;
		}
		// The parent check has its own type test and compares all three inherited locations, so a
		// mismatch there skips reading Initiator.
		bool result = base.Equals(adaptiveOnDoubleVpnStatisticsData) && Initiator == adaptiveOnDoubleVpnStatisticsData.Initiator;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
