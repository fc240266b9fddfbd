/*
 * Exposes native-side vectors as typed lists, one class per element type, each deriving from
 * VectorWrapperBase<T> and built around the IStructHolder passed to its constructor. Element reads
 * and writes, the length, and insertion are forwarded to the base methods GetImpl, SetImpl,
 * CountImpl and InsertImpl. Add inserts at the current Count. Insert first checks its index
 * against the range 0 to Count inclusive, so a rejected index throws ArgumentOutOfRangeException
 * before the base is reached. Three classes also override IndexOf with a linear scan using ==, and
 * the rest keep the base's IndexOf.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// List over TimeOfDayRange elements. It declares no fields, so all state lives behind the
    /// holder, and every member below goes through the base class's *Impl methods.
    /// </summary>
    internal class TimeOfDayRangeList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.TimeOfDayRange>
    {
        /// <summary>
        /// The holder is handed unchanged to the base constructor. This class adds no checks of its
        /// own, so the list accepts whatever holder the base accepts.
        /// </summary>
        public TimeOfDayRangeList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Get and set go straight to GetImpl and SetImpl with no index check here, unlike Insert
        /// below. Out-of-range handling for reads and writes is left to those base methods.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.TimeOfDayRange this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.TimeOfDayRange>(index);
            set => SetImpl(index, value);
        }

        /// <summary>
        /// Count is not cached. Each read calls CountImpl again, so Add and Insert see the length
        /// at the moment they run.
        /// </summary>
        public override int Count => CountImpl();

        /// <summary>
        /// Appends by inserting at position Count. With three elements this calls InsertImpl(3,
        /// item). It needs no range check because Count always lies inside 0..Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.TimeOfDayRange item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.TimeOfDayRange item)
        {
            // Valid positions are 0 through Count inclusive, where Count means append. For Count =
            // 3, indices 0 to 3 pass, while -1 or 4 throw before InsertImpl runs and leave the
            // vector unchanged. The exception carries no parameter name or message.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// Same forwarding layout as TimeOfDayRangeList, for ApplicationCategoryId elements. There is
    /// no IndexOf override, so lookups use the base class's IndexOf.
    /// </summary>
    internal class ApplicationCategoryIdList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.ApplicationCategoryId>
    {
        public ApplicationCategoryIdList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// No bounds check at this level. Indexes are passed through to GetImpl and SetImpl as
        /// given.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.ApplicationCategoryId this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.ApplicationCategoryId>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// InsertImpl is called with the current Count, so the new item goes after the last
        /// existing one. On an empty list that position is 0.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.ApplicationCategoryId item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl.ApplicationCategoryId item)
        {
            // Count is read once for the check and is not passed on, so InsertImpl receives only
            // the caller's index once it is known to lie in 0..Count.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// Typed list of UrlMatchingRule elements backed by the holder. Its members are thin forwards
    /// to the base implementation.
    /// </summary>
    internal class UrlMatchingRuleList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.UrlMatchingRule>
    {
        public UrlMatchingRuleList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Reads return whatever GetImpl produces for the index, and writes hand the value to
        /// SetImpl. This class keeps no copy of elements.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.UrlMatchingRule this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.UrlMatchingRule>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Append expressed as an insert at the end. It shares InsertImpl with Insert, so both
        /// paths store items the same way.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.UrlMatchingRule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.UrlMatchingRule item)
        {
            // The upper bound is inclusive: index == Count is allowed and behaves like Add, while
            // Count + 1 and any negative value are rejected with ArgumentOutOfRangeException.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List wrapper for TrackingServiceSettings elements, following the same pattern as the classes
    /// above.
    /// </summary>
    internal class TrackingServiceSettingsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.TrackingServiceSettings>
    {
        public TrackingServiceSettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// The indexer is a direct pass-through. Bounds checking for get and set, if any, happens
        /// in GetImpl and SetImpl.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.TrackingServiceSettings this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.TrackingServiceSettings>(index);
            set => SetImpl(index, value);
        }

        /// <summary>
        /// The length is re-read through CountImpl on every access. A loop that tests Count each
        /// pass therefore calls into the base each time.
        /// </summary>
        public override int Count => CountImpl();

        /// <summary>
        /// Equivalent to Insert(Count, item) without the redundant range test.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.TrackingServiceSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt.TrackingServiceSettings item)
        {
            // Rejecting the index here, rather than in InsertImpl, means an invalid insert fails
            // before any change reaches the underlying vector.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of EnabledString16 elements exposed through the shared base class and the given holder.
    /// </summary>
    internal class EnabledString16List : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Cf.EnabledString16>
    {
        public EnabledString16List(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Element access forwards unchanged to the base. Setting an index does not insert, it
        /// hands the value to SetImpl for that position.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Cf.EnabledString16 this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Cf.EnabledString16>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Adds at the end by passing the current Count as the insert position. For two items that
        /// is InsertImpl(2, item).
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Cf.EnabledString16 item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Cf.EnabledString16 item)
        {
            // Same inclusive range 0..Count as the other Insert overrides. An empty list accepts
            // only index 0.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// Typed list for AntiBanner SubscriptionSettings elements. All behaviour comes from the base
    /// *Impl methods.
    /// </summary>
    internal class SubscriptionSettingsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.SubscriptionSettings>
    {
        public SubscriptionSettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// No validation here. The index goes directly to GetImpl or SetImpl.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.SubscriptionSettings this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.SubscriptionSettings>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Appends via InsertImpl at the current length, sharing the insert path with Insert.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.SubscriptionSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.SubscriptionSettings item)
        {
            // An index outside 0..Count throws before InsertImpl is called. For Count = 5, index 5
            // appends and 6 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List over TaskPerUserSettings elements, built on the same base and holder pattern.
    /// </summary>
    internal class TaskPerUserSettingsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.TaskPerUserSettings>
    {
        public TaskPerUserSettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Get and set delegate to the base without any local range check.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.TaskPerUserSettings this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.TaskPerUserSettings>(index);
            set => SetImpl(index, value);
        }

        /// <summary>
        /// Count calls CountImpl each time and is never stored.
        /// </summary>
        public override int Count => CountImpl();

        /// <summary>
        /// Insert at Count, so the item lands after the current last element.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.TaskPerUserSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.TaskPerUserSettings item)
        {
            // Guards the insert position, accepting 0 up to and including Count. Negative values
            // and values past Count raise ArgumentOutOfRangeException.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List wrapper for LocalizedSubscriptionSettings elements. Its members forward to the base
    /// like the other wrappers in this namespace.
    /// </summary>
    internal class LocalizedSubscriptionSettingsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.LocalizedSubscriptionSettings>
    {
        public LocalizedSubscriptionSettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Pass-through indexer. What an out-of-range get or set does is decided by GetImpl and
        /// SetImpl.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.LocalizedSubscriptionSettings this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.LocalizedSubscriptionSettings>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Append by insertion at position Count. It takes no separate range check.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.LocalizedSubscriptionSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner.LocalizedSubscriptionSettings item)
        {
            // The check runs before InsertImpl, so a bad index leaves the vector as it was. Index
            // Count itself is valid and appends.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// Typed list of IgnoreUnsecureNetworkInfo elements held by the given holder.
    /// </summary>
    internal class IgnoreUnsecureNetworkInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.WifiProtection.IgnoreUnsecureNetworkInfo>
    {
        public IgnoreUnsecureNetworkInfoList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Reads and writes go to GetImpl and SetImpl with the caller's index unchanged.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.WifiProtection.IgnoreUnsecureNetworkInfo this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.WifiProtection.IgnoreUnsecureNetworkInfo>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Uses the current Count as the insert position to place the item at the end.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.WifiProtection.IgnoreUnsecureNetworkInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.WifiProtection.IgnoreUnsecureNetworkInfo item)
        {
            // Allowed positions run from 0 to Count inclusive. Anything else throws before the
            // base insert is reached.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of FileAv ScanObject elements. It has the same shape as the other wrappers and no
    /// IndexOf override.
    /// </summary>
    internal class FileAvScanObjectList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.ScanObject>
    {
        public FileAvScanObjectList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// No local bounds check on element access. The base methods receive the index as given.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.ScanObject this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.ScanObject>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Appends by calling InsertImpl at the current length. On an empty list this is position
        /// 0.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.ScanObject item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.ScanObject item)
        {
            // Inclusive upper bound: Count appends, Count + 1 throws. For Count = 0, only 0 is
            // accepted.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of FileAv SleepModeApp elements backed by the holder passed at construction.
    /// </summary>
    internal class FileAvSleepModeAppList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.SleepModeApp>
    {
        public FileAvSleepModeAppList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Indexer forwards to GetImpl and SetImpl and adds no logic.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.SleepModeApp this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.SleepModeApp>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Inserts at the end position given by Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.SleepModeApp item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.FileAv.SleepModeApp item)
        {
            // Validates the position against 0..Count before delegating. Out-of-range values raise
            // ArgumentOutOfRangeException.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of MailAv FilterWildcard elements using the shared base forwarding.
    /// </summary>
    internal class MailAvFilterWildcardList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.FilterWildcard>
    {
        public MailAvFilterWildcardList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Element reads and writes are direct base calls with the unchecked index.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.FilterWildcard this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.FilterWildcard>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Adds by inserting at Count, reusing the same InsertImpl path as Insert.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.FilterWildcard item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.MailAv.FilterWildcard item)
        {
            // Rejects negative indices and indices above Count. For Count = 2, the valid positions
            // are 0, 1 and 2.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WebAv Rule elements. It follows the same forwarding pattern as the classes above.
    /// </summary>
    internal class WebAvRuleList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Rule>
    {
        public WebAvRuleList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Get and set reach the base unchanged. Range handling is not done here.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Rule this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Rule>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Append implemented as InsertImpl at the current length.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Rule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Rule item)
        {
            // Same inclusive 0..Count check, applied before any change is made.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WebAv ContentCategory elements. Besides the usual forwards, it supplies its own
    /// IndexOf built on the indexer.
    /// </summary>
    internal class WebAvContentCategoryList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.ContentCategory>
    {
        public WebAvContentCategoryList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Pass-through indexer. IndexOf below reads elements through this getter, so every
        /// comparison it makes calls GetImpl.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.ContentCategory this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.ContentCategory>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Appends at position Count via InsertImpl.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.ContentCategory item)
        {
            InsertImpl(Count, item);
        }

        /// <summary>
        /// Linear search that returns the first index whose element compares equal under ==, or -1
        /// when none does, including on an empty list. The loop bound calls Count, and so
        /// CountImpl, before every step, and each element is fetched through GetImpl. A list of n
        /// elements can therefore cost about n calls of each. Equality is whatever == means for
        /// ContentCategory.
        /// </summary>
        public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.ContentCategory item)
        {
            for (var index = 0; index < Count; ++index)
            {
                // The first match wins, so with duplicate elements the lowest index is returned.
                // For elements [a, b, a], IndexOf(a) gives 0.
                if (this[index] == item)
                {
                    return index;
                }
            }

            return -1;
        }


        /// <summary>
        /// Insert accepts 0 through Count inclusive and throws ArgumentOutOfRangeException
        /// otherwise, before InsertImpl is called.
        /// </summary>
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.ContentCategory item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WebControl UrlCategory elements. It has no IndexOf override, so lookups use the
    /// base's IndexOf.
    /// </summary>
    internal class WebControlUrlCategoryList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.UrlCategory>
    {
        public WebControlUrlCategoryList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Direct forwarding to GetImpl and SetImpl with no index validation here.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.UrlCategory this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.UrlCategory>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Appends by inserting at the current Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.UrlCategory item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.UrlCategory item)
        {
            // Valid positions run from 0 to Count. Index Count behaves like Add, and anything
            // outside throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WebControl Schedule elements built on the same base and holder.
    /// </summary>
    internal class WebControlScheduleList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Schedule>
    {
        public WebControlScheduleList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Indexer is a plain pass-through to the base accessors.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Schedule this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Schedule>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Inserts at Count so the item becomes the last element.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Schedule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Schedule item)
        {
            // The range check precedes InsertImpl. A list of four accepts positions 0 to 4, and 5
            // throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WebControl ContentCategory elements. Like WebAvContentCategoryList, it overrides
    /// IndexOf with a scan over the indexer.
    /// </summary>
    internal class WebControlContentCategoryList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory>
    {
        public WebControlContentCategoryList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Element access forwards to GetImpl and SetImpl. IndexOf relies on this getter for each
        /// comparison.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Append via InsertImpl at the current Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory item)
        {
            InsertImpl(Count, item);
        }

        /// <summary>
        /// Scans from index 0 upward and returns the first position where the element == item, or
        /// -1 if none matches. Count is re-evaluated through CountImpl on each iteration, and each
        /// element is read through GetImpl.
        /// </summary>
        public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory item)
        {
            for (var index = 0; index < Count; ++index)
            {
                // Comparison uses the == operator of WebControl ContentCategory. Only the first
                // equal element's index is returned, so later duplicates are never reported.
                if (this[index] == item)
                {
                    return index;
                }
            }

            return -1;
        }


        /// <summary>
        /// Rejects indices outside 0..Count before delegating, so the vector is unchanged on
        /// failure.
        /// </summary>
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WebControl FormatCategory elements. It is the third class here with its own linear
    /// IndexOf.
    /// </summary>
    internal class WebControlFormatCategoryList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.FormatCategory>
    {
        public WebControlFormatCategoryList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Pass-through indexer used by IndexOf below.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.FormatCategory this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.FormatCategory>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Adds at the end by passing Count to InsertImpl.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.FormatCategory item)
        {
            InsertImpl(Count, item);
        }

        /// <summary>
        /// Returns the index of the first element equal to item under ==, or -1. An empty list
        /// returns -1 at once because the loop condition 0 &lt; 0 fails.
        /// </summary>
        public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.FormatCategory item)
        {
            for (var index = 0; index < Count; ++index)
            {
                // The loop stops at the first match. For elements [x, y, y], IndexOf(y) returns 1.
                if (this[index] == item)
                {
                    return index;
                }
            }

            return -1;
        }


        /// <summary>
        /// Same inclusive range check as the other Insert overrides, done before InsertImpl.
        /// </summary>
        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.FormatCategory item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WebControl Principal elements forwarding to the base accessors.
    /// </summary>
    internal class WebControlPrincipalList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Principal>
    {
        public WebControlPrincipalList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// No index check here. Get and set go straight to GetImpl and SetImpl.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Principal this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Principal>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Appends with InsertImpl at position Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Principal item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Principal item)
        {
            // Accepts 0 to Count inclusive, and throws ArgumentOutOfRangeException for anything
            // else.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WebControl Rule elements with the standard forwarding members.
    /// </summary>
    internal class WebControlRuleList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Rule>
    {
        public WebControlRuleList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Indexer delegates directly to the base with the caller's index.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Rule this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Rule>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Appends by inserting at the current length.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Rule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.Rule item)
        {
            // The position check runs before InsertImpl, so an invalid index changes nothing.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of ProcessRTInfo elements on the same base and holder pattern.
    /// </summary>
    internal class ProcessRTInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ProcessRTInfo>
    {
        public ProcessRTInfoList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Element reads and writes go to GetImpl and SetImpl unchecked at this level.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ProcessRTInfo this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ProcessRTInfo>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Inserts at Count, which places the item at the end.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ProcessRTInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ProcessRTInfo item)
        {
            // Valid positions are 0 to Count. For an empty list only 0 passes.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WoCGeoSharingItem elements forwarding to the base implementation.
    /// </summary>
    internal class WoCGeoSharingItemList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.WoCGeoSharingItem>
    {
        public WoCGeoSharingItemList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Pass-through indexer with no local validation.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.WoCGeoSharingItem this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.WoCGeoSharingItem>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Append via InsertImpl at the current Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.WoCGeoSharingItem item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips.WoCGeoSharingItem item)
        {
            // Negative indices and those above Count throw before the base insert is called.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of KISSource elements held through the supplied holder.
    /// </summary>
    internal class KISSourceList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Updater.KISSource>
    {
        public KISSourceList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Get and set forward unchanged to the base accessors.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Updater.KISSource this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Updater.KISSource>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Adds at the end by inserting at position Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Updater.KISSource item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Updater.KISSource item)
        {
            // Same inclusive 0..Count guard. Index Count appends and Count + 1 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of EnabledScanObjectWithSettings elements following the shared pattern.
    /// </summary>
    internal class EnabledScanObjectWithSettingsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Antimalware.EnabledScanObjectWithSettings>
    {
        public EnabledScanObjectWithSettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Direct forwarding to GetImpl and SetImpl, with no bounds check here.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Antimalware.EnabledScanObjectWithSettings this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Antimalware.EnabledScanObjectWithSettings>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Appends by calling InsertImpl with the current length.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Antimalware.EnabledScanObjectWithSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Antimalware.EnabledScanObjectWithSettings item)
        {
            // Checks the position against 0..Count before inserting, so a failed call leaves the
            // vector as it was.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of TrustedApplication elements backed by the holder.
    /// </summary>
    internal class TrustedApplicationList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Exclude.TrustedApplication>
    {
        public TrustedApplicationList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Indexer passes the index straight to the base accessors.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Exclude.TrustedApplication this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Exclude.TrustedApplication>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Inserts at Count to append.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Exclude.TrustedApplication item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Exclude.TrustedApplication item)
        {
            // Accepts positions 0 through Count, and throws ArgumentOutOfRangeException otherwise.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of EulaInformation elements with the standard forwarding members.
    /// </summary>
    internal class EulaInformationList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.EulaInformation>
    {
        public EulaInformationList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// No local range check. Get and set are base calls.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.EulaInformation this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.EulaInformation>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Append as an insert at the current Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.EulaInformation item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.EulaInformation item)
        {
            // Inclusive upper bound: for Count = 1, positions 0 and 1 pass, and 2 throws.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of UpdatePrerequisiteInfo elements using the same base and holder.
    /// </summary>
    internal class UpdatePrerequisiteInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.UpdatePrerequisiteInfo>
    {
        public UpdatePrerequisiteInfoList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Direct pass-through to GetImpl and SetImpl.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.UpdatePrerequisiteInfo this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.UpdatePrerequisiteInfo>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Adds by inserting at position Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.UpdatePrerequisiteInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.UpdatePrerequisiteInfo item)
        {
            // Range check before InsertImpl. Indices outside 0..Count raise
            // ArgumentOutOfRangeException.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of ApplicationInfo elements forwarding to the base.
    /// </summary>
    internal class ApplicationInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.ApplicationInfo>
    {
        public ApplicationInfoList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Indexer delegates unchanged, with no bounds check here.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.ApplicationInfo this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.ApplicationInfo>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Appends via InsertImpl at the current length.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.ApplicationInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Antimalware.PatchManagement.ApplicationInfo item)
        {
            // Validates the insert position as 0 to Count inclusive before delegating.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of InstalledProduct elements on the shared forwarding pattern.
    /// </summary>
    internal class InstalledProductList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.InstalledProduct>
    {
        public InstalledProductList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Get and set go directly to the base accessors.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.InstalledProduct this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.InstalledProduct>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Inserts at Count so the item is placed last.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.InstalledProduct item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.InstalledProduct item)
        {
            // Rejects negative and past-the-end positions. Count itself is allowed and appends.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of DeviceVulnerability elements backed by the holder.
    /// </summary>
    internal class DeviceVulnerabilityList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.DeviceVulnerability>
    {
        public DeviceVulnerabilityList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Pass-through indexer, leaving range handling to the base.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.DeviceVulnerability this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.DeviceVulnerability>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Append implemented as InsertImpl at position Count.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.DeviceVulnerability item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.DeviceVulnerability item)
        {
            // The inclusive 0..Count check runs before any change reaches the vector.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of SecurityFlawInfo elements forwarding to the base methods.
    /// </summary>
    internal class SecurityFlawInfoList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.SecurityFlawInfo>
    {
        public SecurityFlawInfoList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// No local bounds check on element access.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.SecurityFlawInfo this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.SecurityFlawInfo>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Adds at the end by passing the current Count to InsertImpl.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.SecurityFlawInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.SecurityFlawInfo item)
        {
            // Accepts 0 to Count, and throws ArgumentOutOfRangeException for any other index.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of WirelessNetworkWeakSettings elements with the standard forwards.
    /// </summary>
    internal class WirelessNetworkWeakSettingsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.WirelessNetworkWeakSettings>
    {
        public WirelessNetworkWeakSettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Indexer forwards get and set to the base unchanged.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.WirelessNetworkWeakSettings this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.WirelessNetworkWeakSettings>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Appends by inserting at the current length.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.WirelessNetworkWeakSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection.WirelessNetworkWeakSettings item)
        {
            // Same inclusive range guard as the other wrappers, done before InsertImpl.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of CustomScanObject elements, the last wrapper of this pattern, with no IndexOf
    /// override.
    /// </summary>
    internal class CustomScanObjectList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.CustomScanObject>
    {
        public CustomScanObjectList(IStructHolder holder)
            : base(holder)
        {
        }

        /// <summary>
        /// Direct pass-through to GetImpl and SetImpl without validation here.
        /// </summary>
        public override NorveVia.Platform.NativeInterop.Eka.Bl.CustomScanObject this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Bl.CustomScanObject>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        /// <summary>
        /// Append via InsertImpl at Count. On an empty list this inserts at 0.
        /// </summary>
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.CustomScanObject item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.CustomScanObject item)
        {
            // Allowed positions run from 0 to Count inclusive. Others throw before InsertImpl,
            // leaving the vector unchanged.
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
