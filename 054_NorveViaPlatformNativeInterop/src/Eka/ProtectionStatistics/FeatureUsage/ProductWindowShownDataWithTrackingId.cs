/*
 * Extends the product-window record with a writable tracking id at offset 144. It serves as the
 * base for the marketplace offers record, which goes through its protected constructor. Equality
 * adds the tracking id to the parent's comparison.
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

[NativeStructInfo(Id = 816004141U)]
public class ProductWindowShownDataWithTrackingId : ProductWindowShownData, IUnknownStruct
{
	public ProductWindowShownDataWithTrackingId() { }

	/// <summary>
	/// The internal constructor records this type's id, and the protected one below forwards a
	/// caller-supplied id for subclasses.
	/// </summary>
	internal unsafe ProductWindowShownDataWithTrackingId(IStructHolder owner, void* pointer) : base(owner, pointer, 816004141u)
	{
	}

	protected unsafe ProductWindowShownDataWithTrackingId(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
	{
	}

	internal unsafe global::protection_statistics.feature_usage.ProductWindowShownDataWithTrackingId* v()
	{
		return (global::protection_statistics.feature_usage.ProductWindowShownDataWithTrackingId*)(void*)m_holder.GetValue();
	}

	/// <summary>
	/// TrackingId lies at 144, 32 bytes after PreviousSessionId at 112; the setter writes the
	/// native text buffer there and then keeps the wrapper alive until the write is done.
	/// </summary>
	public unsafe string TrackingId
	{
		get => new string(NativeHelpers.BrinenoSysStringFromPlainStringPointer((ce*)((byte*)v() + 144L)));
		set
		{
			Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)v() + 144L), value);
			GC.KeepAlive(this);
		}
	}

	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		if (!(obj is ProductWindowShownDataWithTrackingId productWindowShownDataWithTrackingId))
		{
			return false;
		}
		// Short-circuits, so the tracking id is read only when the inherited window data matches.
		bool result = base.Equals(productWindowShownDataWithTrackingId) && TrackingId == productWindowShownDataWithTrackingId.TrackingId;
		GC.KeepAlive(this);
		GC.KeepAlive(obj);
		return result;
	}
}
