/*
 * Wraps the native record for a marketplace offers window. It extends the product-window tracking
 * data with two text fields, a list of category strings, and a list of offer records. Equality
 * covers the inherited fields, both texts, and both lists in order, with offers compared through
 * MarketplaceOfferData.Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using eka.types;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.GeneratedCode;
using protection_statistics;
using protection_statistics.feature_usage;

namespace NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

[NativeStructInfo(Id = 2925377614U)]
public class MarketplaceOffersData : ProductWindowShownDataWithTrackingId, IUnknownStruct
{
	public MarketplaceOffersData() { }

	/// <summary>
	/// Passes this type's id through the protected constructor of the tracking-id window type.
	/// </summary>
	internal unsafe MarketplaceOffersData(IStructHolder owner, void* pointer) : base(owner, pointer, 2925377614u)
	{
	}

	internal unsafe global::protection_statistics.feature_usage.MarketplaceOffersData* v()
	{
		return (global::protection_statistics.feature_usage.MarketplaceOffersData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// Follows the inherited tracking id at 144 by 32 bytes; the category name after it at 208 uses
	/// a different string helper from the other text fields.
	/// </summary>
	public unsafe string MarketPlaceSettingsContentID => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 176L)));

	public unsafe string ProductCategoryName => new string(NativeHelpers.BrinenoStringFromPlainStringPointer((cg*)((byte*)v() + 208L)));

	public unsafe IList<string> ProductCategoriesList
	{
		get
		{
			// The categories list sits at 240, right after the 32-byte name at 208, and the offer
			// list follows 16 bytes later at 256.
			lq result = new lq(new StructHolderFieldReference(m_holder, (byte*)v() + 240L));
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return result;
		}
	}

	public unsafe IList<MarketplaceOfferData> OfferDetails
	{
		get
		{
			lr result = new lr(new StructHolderFieldReference(m_holder, (byte*)v() + 256L));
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
		if (!(obj is MarketplaceOffersData marketplaceOffersData))
		{
			return false;
		}
		// The checks run in a fixed order: inherited data, the two texts, categories, then offers,
		// so a difference found early skips building the lists.
		bool result = base.Equals((object)marketplaceOffersData) && MarketPlaceSettingsContentID == marketplaceOffersData.MarketPlaceSettingsContentID && ProductCategoryName == marketplaceOffersData.ProductCategoryName && ProductCategoriesList.SequenceEqual(marketplaceOffersData.ProductCategoriesList) && OfferDetails.SequenceEqual(marketplaceOffersData.OfferDetails);
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
