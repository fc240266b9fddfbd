/*
 * Wraps the native record written when a marketplace message box is shown; its layout and equality
 * match the action record's, with an offer list after the tracking id. Offers are compared
 * pairwise through their own Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.GeneratedCode;
using protection_statistics;
using protection_statistics.feature_usage;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

[NativeStructInfo(Id = 142653929U)]
public class MarketplaceMessageBoxShownData : UiStatisticsDataWithTrackingId, IUnknownStruct
{
	public MarketplaceMessageBoxShownData() { }

	/// <summary>
	/// Supplies this type's id to the protected tracking-id constructor when the wrapper is
	/// attached to existing native memory.
	/// </summary>
	internal unsafe MarketplaceMessageBoxShownData(IStructHolder owner, void* pointer) : base(owner, pointer, 142653929u)
	{
	}

	internal unsafe global::protection_statistics.feature_usage.MarketplaceMessageBoxShownData* v()
	{
		return (global::protection_statistics.feature_usage.MarketplaceMessageBoxShownData*)(void*)m_holder.GetValue();
	}

	public unsafe IList<MarketplaceOfferData> OfferDetails
	{
		get
		{
			// The offer list lies at offset 128, right after the 32-byte tracking id at 96, and
			// each access wraps a fresh field reference to the shared holder.
			lr result = new lr(new StructHolderFieldReference(m_holder, (byte*)v() + 128L));
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return result;
		}
	}

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is MarketplaceMessageBoxShownData marketplaceMessageBoxShownData))
		{
			return false;
		}
		// A mismatch in the inherited tracking data ends the check before any offers are read, and
		// offers must match in the same order.
		bool result = base.Equals((object)marketplaceMessageBoxShownData) && OfferDetails.SequenceEqual(marketplaceMessageBoxShownData.OfferDetails);
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
