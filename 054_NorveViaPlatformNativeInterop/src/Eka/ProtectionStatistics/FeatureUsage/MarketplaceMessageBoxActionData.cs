/*
 * Wraps the native record for an action taken on a marketplace message box. On top of the
 * tracking-id data it exposes a list of offer records. Equality compares the inherited fields and
 * then the offers one by one, using each offer's own Equals.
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

[NativeStructInfo(Id = 2093899075U)]
public class MarketplaceMessageBoxActionData : UiStatisticsDataWithTrackingId, IUnknownStruct
{
	public MarketplaceMessageBoxActionData() { }

	/// <summary>
	/// Goes through the tracking-id type's protected constructor so that this type's id, not the
	/// parent's, is recorded.
	/// </summary>
	internal unsafe MarketplaceMessageBoxActionData(IStructHolder owner, void* pointer) : base(owner, pointer, 2093899075u)
	{
	}

	internal unsafe global::protection_statistics.feature_usage.MarketplaceMessageBoxActionData* v()
	{
		return (global::protection_statistics.feature_usage.MarketplaceMessageBoxActionData*)(void*)m_holder.GetValue();
	}

	public unsafe IList<MarketplaceOfferData> OfferDetails
	{
		get
		{
			// The offer list field starts at offset 128, which is 32 bytes after the inherited
			// tracking id at 96; every get builds a new lr over a field reference into the same
			// holder.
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
		if (!(obj is MarketplaceMessageBoxActionData marketplaceMessageBoxActionData))
		{
			return false;
		}
		// SequenceEqual depends on order and on count, so two empty lists match, while the same
		// offers in a different order do not.
		bool result = base.Equals((object)marketplaceMessageBoxActionData) && OfferDetails.SequenceEqual(marketplaceMessageBoxActionData.OfferDetails);
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
