/*
 * Typed list views over element vectors, one class per item type, each derived from
 * VectorWrapperBase and built from an IStructHolder passed straight to the base constructor. None
 * of the classes keeps storage or fields of its own. Reads go to GetItem, writes to SetItem, the
 * length to GetCount, and every insertion, appends included, to InsertImpl, all inherited from the
 * base. Add feeds the current Count to InsertImpl as the position, while Insert first checks the
 * caller's index against the range zero to Count inclusive. The four Ipm lists for day of week,
 * license status, license type and compatible OS also override IndexOf with a linear scan that
 * compares items with ==.
 */
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Details
{
	/// <summary>
	/// Element type is Eka.Licensing.Facade.Product.DaysTillSpecialModeExpiration; the class
	/// declares no fields, so everything it knows about its contents comes from calls into the
	/// base.
	/// </summary>
	internal class DaysTillSpecialModeExpirationList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.DaysTillSpecialModeExpiration>
	{

		/// <summary>
		/// The holder goes unchanged to VectorWrapperBase; nothing is checked or kept here, so a
		/// null holder is handled however the base handles it.
		/// </summary>
		public DaysTillSpecialModeExpirationList(IStructHolder holder) : base(holder)
		{
		}

		/// <summary>
		/// Getter and setter each read Count first, then hand the index to the base unchanged; a
		/// read returns whatever GetItem yields for that position, and a write calls SetItem, never
		/// InsertImpl.
		/// </summary>
		public override NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.DaysTillSpecialModeExpiration this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		/// <summary>
		/// Count is not cached: each read calls GetCount again, so the indexer, Add and Insert all
		/// see the length the base reports at the moment of the call.
		/// </summary>
		public override int Count => GetCount();
		
		/// <summary>
		/// Appending is inserting at position Count, e.g. with 2 items InsertImpl receives index 2;
		/// it calls InsertImpl directly and skips Insert's range check, since Count is the upper
		/// end of the range Insert accepts.
		/// </summary>
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.DaysTillSpecialModeExpiration item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.DaysTillSpecialModeExpiration item)
		{
			// Valid positions run from 0 to Count inclusive, because inserting at Count appends:
			// with Count 3, index 3 is accepted, while 4 or -1 throws ArgumentOutOfRangeException
			// before InsertImpl is reached.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List over Eka.BlMock.ResolverSubstitution items with the same routing as
	/// DaysTillSpecialModeExpirationList: no state of its own, every operation sent to the base.
	/// </summary>
	internal class ResolverSubstitutionList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.BlMock.ResolverSubstitution>
	{

		/// <summary>
		/// Only forwards the holder; this class keeps no reference of its own to it.
		/// </summary>
		public ResolverSubstitutionList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.BlMock.ResolverSubstitution this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		/// <summary>
		/// Each access recomputes the length through GetCount, so a caller that copies the value
		/// into a local works on a snapshot that later Add or Insert calls do not update.
		/// </summary>
		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.BlMock.ResolverSubstitution item)
		{
            // Uses the current Count as the insert position; no range check is needed because that
            // value is the upper bound Insert allows.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.BlMock.ResolverSubstitution item)
		{
			// Rejects negative indexes and indexes past Count; an empty list accepts only index 0.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// Wraps Eka.Bl.ExcludedFeature elements from the holder; being internal, it can only be
	/// created by code in this assembly.
	/// </summary>
	internal class ExcludedFeatureList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.ExcludedFeature>
	{

		public ExcludedFeatureList(IStructHolder holder) : base(holder)
		{
		}

		/// <summary>
		/// The getter ends in GetItem and the setter in SetItem; the index reaches the base exactly
		/// as the caller passed it.
		/// </summary>
		public override NorveVia.Platform.NativeInterop.Eka.Bl.ExcludedFeature this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		/// <summary>
		/// Add and Insert differ only in who picks the position: here it is Count, in Insert it is
		/// the caller.
		/// </summary>
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.ExcludedFeature item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.ExcludedFeature item)
		{
			// Zero is the lowest accepted index and Count the highest, so on a list of five items
			// positions 0 through 5 are allowed.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// Typed list of Eka.Bl.Reporting.AggregatedActivityEvent items over the holder's vector.
	/// </summary>
	internal class AggregatedActivityEventList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.AggregatedActivityEvent>
	{

		public AggregatedActivityEventList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.AggregatedActivityEvent this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		/// <summary>
		/// Read afresh through GetCount every time; nothing in this class remembers a length.
		/// </summary>
		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.AggregatedActivityEvent item)
		{
            // On an empty list this becomes InsertImpl(0, item); in general the position is the
            // element count at the time of the call.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.Reporting.AggregatedActivityEvent item)
		{
			// The check uses Count read once here; InsertImpl then gets the caller's index
			// unchanged.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List view for Eka.Bl.ProtectionScore.ProductFeatureState elements.
	/// </summary>
	internal class ProductFeatureStateList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeatureState>
	{

		public ProductFeatureStateList(IStructHolder holder) : base(holder)
		{
		}

		/// <summary>
		/// Reads delegate to GetItem and writes to SetItem; assigning through the indexer never
		/// touches InsertImpl, so it takes neither the Add nor the Insert path.
		/// </summary>
		public override NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeatureState this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeatureState item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore.ProductFeatureState item)
		{
			// Accepted range is 0..Count; -1 throws, and so does Count + 1.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// Exposes Eka.Ui.Tray.SerializableSubMenuContent entries as a list backed by the holder.
	/// </summary>
	internal class SerializableSubMenuContentList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ui.Tray.SerializableSubMenuContent>
	{

		public SerializableSubMenuContentList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Ui.Tray.SerializableSubMenuContent this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		/// <summary>
		/// Not a stored value: each use re-enters GetCount.
		/// </summary>
		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Ui.Tray.SerializableSubMenuContent item)
		{
            // Appends by passing Count as the position to InsertImpl.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ui.Tray.SerializableSubMenuContent item)
		{
			// An index equal to Count is allowed and makes the same InsertImpl call Add makes;
			// anything outside 0..Count throws.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of ZalsalioNotUsedPromoInfo records backed by a native struct through the holder.
	/// </summary>
	internal class ZalsalioNotUsedPromoInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.ZalsalioNotUsedPromoInfo>
	{

		/// <summary>
		/// Keeps no reference of its own to the holder; only the base constructor receives it.
		/// </summary>
		public ZalsalioNotUsedPromoInfoList(IStructHolder holder) : base(holder)
		{
		}

		/// <summary>
		/// Getter returns GetItem(index) and setter calls SetItem(index, value); the Count read
		/// beforehand is not passed on to either.
		/// </summary>
		public override NorveVia.Platform.NativeInterop.Eka.Bl.ZalsalioNotUsedPromoInfo this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.ZalsalioNotUsedPromoInfo item)
		{
            // Count is the append position, e.g. with 4 existing entries index 4 goes to
            // InsertImpl.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.ZalsalioNotUsedPromoInfo item)
		{
			// Either a negative index or one above Count is enough to throw, since the two tests
			// are joined with ||.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of Eka.Ipm.DayOfWeek values that, unlike the non-Ipm lists here, overrides IndexOf with
	/// its own search.
	/// </summary>
	internal class IpmDayOfWeekList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ipm.DayOfWeek>
	{

		public IpmDayOfWeekList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Ipm.DayOfWeek this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Ipm.DayOfWeek item)
		{
            InsertImpl(Count, item);
		}
		
		/// <summary>
		/// Linear search from index 0 that returns the first position whose item equals the
		/// argument under ==, or -1 when none does; e.g. for items [a, b, a] a search for a gives
		/// 0, and a search for c scans all three and returns -1.
		/// </summary>
		public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.Ipm.DayOfWeek item)
		{
			// The length is read once into end, so the loop runs a fixed number of passes even
			// though each this[i] read calls Count again inside the indexer.
			for (int i = 0, end = Count; i < end; ++i)
			{
				// Each comparison fetches the element through the indexer and so through GetItem,
				// then compares it with the element type's == operator.
				if (this[i] == item)
					return i;
			}
			// GC.KeepAlive keeps this wrapper reachable up to this point, so the collector cannot
			// reclaim it during a scan that found nothing; a match returns before reaching this
			// line.
			GC.KeepAlive(this);
			// -1 is the IList result for an item not present, and also what an empty list returns
			// after zero passes.
			return -1;
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ipm.DayOfWeek item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List over Eka.Ipm.LicenseStatus values with the same IndexOf override as IpmDayOfWeekList.
	/// </summary>
	internal class IpmLicenseStatusList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseStatus>
	{

		public IpmLicenseStatusList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseStatus this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		/// <summary>
		/// Each read is a fresh GetCount call.
		/// </summary>
		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseStatus item)
		{
            InsertImpl(Count, item);
		}
		
		/// <summary>
		/// Returns the lowest matching index, so later duplicates are never reported; cost grows
		/// with Count because every pass goes through the indexer.
		/// </summary>
		public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseStatus item)
		{
			for (int i = 0, end = Count; i < end; ++i)
			{
				if (this[i] == item)
					return i;
			}
			// Holds the wrapper reachable until the end of a search that found nothing.
			GC.KeepAlive(this);
			return -1;
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseStatus item)
		{
			// Only 0..Count passes; with Count 0 the one accepted index is 0.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// Wraps Eka.Ipm.LicenseType values; its IndexOf relies on == for the element type.
	/// </summary>
	internal class IpmLicenseTypeList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseType>
	{

		public IpmLicenseTypeList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseType this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseType item)
		{
            InsertImpl(Count, item);
		}
		
		/// <summary>
		/// An empty list skips the loop entirely and reaches the -1 return at once.
		/// </summary>
		public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseType item)
		{
			for (int i = 0, end = Count; i < end; ++i)
			{
				// Compares by ==, reading the element through the indexer on every pass.
				if (this[i] == item)
					return i;
			}
			GC.KeepAlive(this);
			return -1;
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseType item)
		{
			// Insert at Count matches Add; a negative index or one larger than Count throws before
			// InsertImpl runs.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of Eka.Ipm.OfferCompatibleOs values, the last of the four lists here with an IndexOf
	/// override.
	/// </summary>
	internal class IpmOfferCompatibleOsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ipm.OfferCompatibleOs>
	{

		public IpmOfferCompatibleOsList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Ipm.OfferCompatibleOs this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Ipm.OfferCompatibleOs item)
		{
            InsertImpl(Count, item);
		}
		
		/// <summary>
		/// With end fixed at the start, a scan of three items calls the indexer at most three times
		/// and stops at the first equal one.
		/// </summary>
		public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.Ipm.OfferCompatibleOs item)
		{
			for (int i = 0, end = Count; i < end; ++i)
			{
				if (this[i] == item)
					return i;
			}
			// Reached only when no element matched, just before returning -1.
			GC.KeepAlive(this);
			return -1;
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ipm.OfferCompatibleOs item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// Despite the Ipm prefix, this list of Eka.Ipm.MarketplaceProductOffer declares no IndexOf
	/// override, so searching uses the inherited IndexOf.
	/// </summary>
	internal class IpmMarketplaceProductOfferList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ipm.MarketplaceProductOffer>
	{

		public IpmMarketplaceProductOfferList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Ipm.MarketplaceProductOffer this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Ipm.MarketplaceProductOffer item)
		{
            // Count supplies the position, so this is the same as Insert(Count, item) without the
            // range test.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ipm.MarketplaceProductOffer item)
		{
			// Guards InsertImpl against positions below 0 or beyond Count.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List over Eka.ProductPlatform.HipsFacade.Address items from the holder.
	/// </summary>
	internal class HipsAddressList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Address>
	{

		public HipsAddressList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Address this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		/// <summary>
		/// Queried through GetCount on every use, not stored.
		/// </summary>
		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Address item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Address item)
		{
			// Position 0 inserts at the front, Count inserts at the end, and anything else outside
			// that span throws.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// HipsFacade.MacAddress elements, exposed with the same get, set, count and insert routing as
	/// the other lists.
	/// </summary>
	internal class HipsMacAddressList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.MacAddress>
	{

		public HipsMacAddressList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.MacAddress this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.MacAddress item)
		{
            // Appends at index Count via InsertImpl.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.MacAddress item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of HipsFacade.PortRange items.
	/// </summary>
	internal class HipsPortRangeList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.PortRange>
	{

		public HipsPortRangeList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.PortRange this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.PortRange item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.PortRange item)
		{
			// Valid insert positions are 0 to Count; for three ranges that means 0, 1, 2 or 3.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of HipsFacade.NetworkAdapterBinding items.
	/// </summary>
	internal class HipsNetworkAdapterBindingList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.NetworkAdapterBinding>
	{

		public HipsNetworkAdapterBindingList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.NetworkAdapterBinding this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.NetworkAdapterBinding item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.NetworkAdapterBinding item)
		{
			// Index is checked against a Count read here, then passed unchanged to InsertImpl.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of Eka.Watchdog.PatchManagement.ApprovedPatchInfo items from the holder.
	/// </summary>
	internal class PatchApprovedPatchInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedPatchInfo>
	{

		public PatchApprovedPatchInfoList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedPatchInfo this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedPatchInfo item)
		{
            // Passes the current element count to InsertImpl as the target position.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedPatchInfo item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of PatchManagement.ApprovedAgreementInfo items.
	/// </summary>
	internal class PatchApprovedAgreementInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedAgreementInfo>
	{

		public PatchApprovedAgreementInfoList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedAgreementInfo this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedAgreementInfo item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.ApprovedAgreementInfo item)
		{
			// Negative positions and positions beyond Count throw ArgumentOutOfRangeException.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of PatchManagement.AvailablePatchInfo items.
	/// </summary>
	internal class PatchAvailablePatchInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.AvailablePatchInfo>
	{

		public PatchAvailablePatchInfoList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.AvailablePatchInfo this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.AvailablePatchInfo item)
		{
            // Add needs no check of its own, since Count is always inside the range Insert
            // permits.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement.AvailablePatchInfo item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of Eka.Antimalware.DetectTypeWithCategory items over the holder.
	/// </summary>
	internal class DetectTypeWithCategoryList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Antimalware.DetectTypeWithCategory>
	{

		public DetectTypeWithCategoryList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.Antimalware.DetectTypeWithCategory this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.Antimalware.DetectTypeWithCategory item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Antimalware.DetectTypeWithCategory item)
		{
			// Same bounds as the other Insert methods: 0 up to and including Count.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of Eka.AppCore.SettingsManager.MandatoryFields items.
	/// </summary>
	internal class MandatoryFieldsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.MandatoryFields>
	{

		public MandatoryFieldsList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.MandatoryFields this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.MandatoryFields item)
		{
            // Append through InsertImpl at the current Count.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.MandatoryFields item)
		{
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of SettingsManager.PolicyAttributes items.
	/// </summary>
	internal class PolicyAttributesList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.PolicyAttributes>
	{

		public PolicyAttributesList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.PolicyAttributes this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.PolicyAttributes item)
		{
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.PolicyAttributes item)
		{
			// With Count 0 only index 0 is accepted; -1 or 1 throws.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}

	/// <summary>
	/// List of Eka.TrafficProcessing.TrafficMonitor.EnabledUrl items from the holder.
	/// </summary>
	internal class EnabledUrlList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl>
	{

		public EnabledUrlList(IStructHolder holder) : base(holder)
		{
		}

		public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl this[int index]
		{
			get
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				return GetItem(index);
			}
			set
			{
				int end = Count;
				if (index < 0 && index >= end)
					throw new ArgumentOutOfRangeException();

				SetItem(index, value);
			}
		}

		/// <summary>
		/// Fresh GetCount result on every read.
		/// </summary>
		public override int Count => GetCount();
		
		public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl item)
		{
            // The new element's position is the count at call time, e.g. 10 existing URLs give
            // index 10.
            InsertImpl(Count, item);
		}
		
		public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.EnabledUrl item)
		{
			// Rejects an index below 0 or above Count before delegating to InsertImpl.
			if (index < 0 || index > Count)
				throw new ArgumentOutOfRangeException();

			InsertImpl(index, item);
		}
	}
}
