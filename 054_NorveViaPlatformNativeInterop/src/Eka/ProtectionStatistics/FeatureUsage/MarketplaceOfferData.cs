/*
 * Wraps one native marketplace offer record and gives read and write access to its text fields, a
 * numeric service id, a flag, and a list of categories, all at fixed byte offsets from v(). The
 * offer lists of the message-box and offers records hold these entries, and their SequenceEqual
 * calls land on this Equals. Text writes all go through SetText, so the lifetime rule for writes
 * sits in one place. Unlike the other wrappers here, it derives straight from EkaStruct and
 * compares no inherited fields.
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

[NativeStructInfo(Id = 2326409795U)]
public class MarketplaceOfferData : EkaStruct, IUnknownStruct
{
	/// <summary>
	/// The holder-only overloads pass no pointer, whereas the pointer overloads attach the wrapper
	/// to a given address inside the owner.
	/// </summary>
	internal MarketplaceOfferData(IStructHolder holder)
		: base(holder, 2326409795u)
	{
	}

	internal unsafe MarketplaceOfferData(IStructHolder owner, void* pointer)
		: base(owner, pointer, 2326409795u)
	{
	}

	/// <summary>
	/// The protected overloads let a derived offer type record its own id while reusing this
	/// layout.
	/// </summary>
	protected unsafe MarketplaceOfferData(IStructHolder owner, void* pointer, uint id)
		: base(owner, pointer, id)
	{
	}

	protected MarketplaceOfferData(IStructHolder holder, uint id)
		: base(holder, id)
	{
	}

	/// <summary>
	/// A new native record, filled in by the UI's statistics factories.
	/// </summary>
	public MarketplaceOfferData()
	{
	}

	internal unsafe global::protection_statistics.feature_usage.MarketplaceOfferData* v()
	{
		return (global::protection_statistics.feature_usage.MarketplaceOfferData*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// ContentID starts at offset 0, so v() is cast directly without adding an offset.
	/// </summary>
	public unsafe string ContentID
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)v()));
		set => SetText((byte*)v(), value);
	}

	public unsafe string PromoContentID
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 32L)));
		set => SetText((byte*)v() + 32L, value);
	}

	public unsafe string ProductName
	{
		// ProductName uses a different conversion helper and pointer type from the other text
		// fields, so moving it or changing its type means changing the helper too.
		get => new string(NativeHelpers.BrinenoStringFromPlainStringPointer((cg*)((byte*)v() + 64L)));
		set => SetText((byte*)v() + 64L, value);
	}

	public unsafe string ProductId
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 96L)));
		set => SetText((byte*)v() + 96L, value);
	}

	/// <summary>
	/// A 4-byte value read and written directly in native memory; it fills offsets 128 to 131,
	/// which is why OfferId starts at 132.
	/// </summary>
	public unsafe uint MyKServiceId
	{
		get
		{
			uint result = *(uint*)((byte*)v() + 128L);
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			*(uint*)((byte*)v() + 128L) = value;
			GC.KeepAlive(this);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// From 132 the text fields continue 32 bytes apart: 132, 164 and 196, and the flag follows at
	/// 196 + 32 = 228.
	/// </summary>
	public unsafe string OfferId
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 132L)));
		set => SetText((byte*)v() + 132L, value);
	}

	public unsafe string ProductLicenseStatus
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 164L)));
		set => SetText((byte*)v() + 164L, value);
	}

	public unsafe string IsNew
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 196L)));
		set => SetText((byte*)v() + 196L, value);
	}

	public unsafe bool IsRecommended
	{
		get
		{
			// Any nonzero byte reads as true, while the setter stores a bool, so a byte of 2
			// written natively reads back as true.
			bool result = *(byte*)((byte*)v() + 228L) != 0;
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return result;
		}
		set
		{
			*(bool*)((byte*)v() + 228L) = value;
			GC.KeepAlive(this);
			GC.KeepAlive(this);
		}
	}

	public unsafe IList<string> OfferProductCategoriesList
	{
		get
		{
			// The category list starts at 232, four bytes after the one-byte flag at 228; each get
			// wraps a new field reference into the holder.
			lq result = new lq(new StructHolderFieldReference(m_holder, (byte*)v() + 232L));
			GC.KeepAlive(this);
			GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Shared by every text setter: it writes into the native text buffer at the given address,
	/// then keeps the wrapper alive until the write has finished.
	/// </summary>
	private unsafe void SetText(byte* field, string value)
	{
		Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)field, value);
		GC.KeepAlive(this);
	}

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is MarketplaceOfferData marketplaceOfferData))
		{
			return false;
		}
		// Compares every field, including MyKServiceId and IsRecommended, and lists by order; the
		// first mismatch stops the chain, and the categories list is read last.
		bool result = ContentID == marketplaceOfferData.ContentID && PromoContentID == marketplaceOfferData.PromoContentID && ProductName == marketplaceOfferData.ProductName && ProductId == marketplaceOfferData.ProductId && MyKServiceId == marketplaceOfferData.MyKServiceId && OfferId == marketplaceOfferData.OfferId && ProductLicenseStatus == marketplaceOfferData.ProductLicenseStatus && IsNew == marketplaceOfferData.IsNew && IsRecommended == marketplaceOfferData.IsRecommended && OfferProductCategoriesList.SequenceEqual(marketplaceOfferData.OfferProductCategoriesList);
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
