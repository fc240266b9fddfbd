/*
 * Typed list wrappers over vectors held in unmanaged memory, plus module-load exception types and
 * a module uninitializer. Each vector class takes an IStructHolder and relies on base helpers:
 * GetItemsCount for Count, GetItemValue and SetItemValue for the indexer, and InsertImpl for Add
 * and Insert. Vectors over VectorWrapperReferenceBase wrap each element they read in a new
 * ItemStructHolder and pass it to the element's constructor. Vectors over VectorWrapperBase cast
 * the raw value instead and search linearly in IndexOf. In namespace d, ModuleUninitializer keeps
 * a stack of handlers that run on domain unload or process exit, and the two exception types carry
 * a primary failure and a nested one.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat;
using NorveVia.Platform.NativeInterop.Eka.AppCore.ServiceManager;
using NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.Wireless;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// List view of Term elements over the holder's vector. Each read builds a new Term, and each
    /// write passes in the element's Value, so this class keeps no element objects of its own.
    /// </summary>
    class TermVector : VectorWrapperReferenceBase<Term>
    {
        /// <summary>
        /// Only hands the holder to the base; every later read, write, count and insert goes
        /// through the base helpers that use it.
        /// </summary>
        public TermVector(IStructHolder holder): base(holder)
        {
        }

        public override Term this[int index]
        {
            get
            {
                Term item;
                // The raw item GetItemValue returns for index is wrapped in a new ItemStructHolder
                // and passed, typed as IStructHolder, to a new Term; index checking is left to
                // GetItemValue.
                item = new Term((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                // Stores the assigned Term's Value through SetItemValue, not the Term wrapper
                // itself.
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                // Read from GetItemsCount on every access; this class caches no count.
                return GetItemsCount();
            }
        }

        public override void Add(Term item)
        {
            // Appending is inserting at position Count: with 3 items, Add calls InsertImpl(3,
            // item).
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Term item)
        {
            // Count itself is a valid position and means append. With Count 3, Insert(3, x)
            // appends, while Insert(4, x) or Insert(-1, x) throws before InsertImpl runs.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// Quantity list with the same read, write, count and insert rules as TermVector.
    /// </summary>
    class QuantityVector : VectorWrapperReferenceBase<Quantity>
    {
        public QuantityVector(IStructHolder holder): base(holder)
        {
        }

        public override Quantity this[int index]
        {
            get
            {
                Quantity item;
                // Each read makes a new Quantity over a new ItemStructHolder, so reading index 0
                // twice yields two separate wrappers.
                item = new Quantity((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(Quantity item)
        {
            // Count is evaluated once, when Add is called, and used as the insert position.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Quantity item)
        {
            // The accepted range is 0 through Count inclusive; any other index throws
            // ArgumentOutOfRangeException.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// RegistryRecord list on the TermVector pattern: a new wrapper on each read, and the element's
    /// Value passed on each write.
    /// </summary>
    class RegistryRecordVector : VectorWrapperReferenceBase<RegistryRecord>
    {
        public RegistryRecordVector(IStructHolder holder): base(holder)
        {
        }

        public override RegistryRecord this[int index]
        {
            get
            {
                RegistryRecord item;
                item = new RegistryRecord((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                // Only value.Value reaches SetItemValue.
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(RegistryRecord item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, RegistryRecord item)
        {
            // With an empty vector the only accepted index is 0.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// ServiceDescriptor list with the same accessor and insert rules as TermVector.
    /// </summary>
    class ServiceDescriptorVector : VectorWrapperReferenceBase<ServiceDescriptor>
    {
        public ServiceDescriptorVector(IStructHolder holder): base(holder)
        {
        }

        public override ServiceDescriptor this[int index]
        {
            get
            {
                ServiceDescriptor item;
                // A new wrapper is built on each get; a caller that needs one element repeatedly
                // can keep the returned ServiceDescriptor instead of indexing again.
                item = new ServiceDescriptor((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(ServiceDescriptor item)
        {
            // Add and Insert(Count, item) end in the same InsertImpl call.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ServiceDescriptor item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// ComponentDescriptor list built on the TermVector pattern.
    /// </summary>
    class ComponentDescriptorVector : VectorWrapperReferenceBase<ComponentDescriptor>
    {
        public ComponentDescriptorVector(IStructHolder holder): base(holder)
        {
        }

        public override ComponentDescriptor this[int index]
        {
            get
            {
                ComponentDescriptor item;
                item = new ComponentDescriptor((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(ComponentDescriptor item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ComponentDescriptor item)
        {
            // Insert positions are checked here, before InsertImpl; the indexer leaves its index
            // checks to the base helpers.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// List of ProtectionFeature elements over VectorWrapperBase. Elements are cast from
    /// GetItemValue rather than wrapped in a holder, and IndexOf is a linear scan through the
    /// indexer.
    /// </summary>
    class ProtectionFeatureVector : VectorWrapperBase<ProtectionFeature>
    {
        public ProtectionFeatureVector(IStructHolder holder): base(holder)
        {
        }

        public override ProtectionFeature this[int index]
        {
            get
            {
                // The raw item is cast straight to ProtectionFeature; no ItemStructHolder is
                // created.
                return (ProtectionFeature)GetItemValue(index);
            }
            set
            {
                // The value itself, not a Value property, is handed to SetItemValue.
                SetItemValue(index, value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(ProtectionFeature item)
        {
            InsertImpl(Count, item);
        }

        /// <summary>
        /// Linear search that returns the first matching position, or -1 when nothing matches or
        /// the vector is empty; for items [A, B, A], IndexOf(A) is 0.
        /// </summary>
        public override int IndexOf(
            ProtectionFeature item)
        {
            // Count is read once, so the loop bound stays fixed during the scan and GetItemsCount
            // is not called on every iteration.
            int cnt = Count;
            for (int i = 0; i < cnt; ++i)
            {
                // Each step goes through the indexer, so every position checked costs one
                // GetItemValue call and a comparison with ==.
                if (this[i] == item)
                {
                    // GC.KeepAlive(this) marks the wrapper as reachable up to this point, so it
                    // cannot be collected while the scan is still reading items through it.
                    GC.KeepAlive(this);
                    return i;
                }
            }
            // The not-found path keeps the wrapper reachable in the same way before returning -1.
            GC.KeepAlive(this);
            return -1;
        }

        public override void Insert(int index, ProtectionFeature item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// LocationInfo list: reads wrap, writes pass Value, and inserts accept positions 0 through
    /// Count, as in TermVector.
    /// </summary>
    class LocationInfoVector : VectorWrapperReferenceBase<LocationInfo>
    {
        public LocationInfoVector(IStructHolder holder): base(holder)
        {
        }

        public override LocationInfo this[int index]
        {
            get
            {
                LocationInfo item;
                item = new LocationInfo((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(LocationInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, LocationInfo item)
        {
            // Example: with Count 2, Insert(2, x) adds at the end and Insert(0, x) adds at the
            // front.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// Region list on the TermVector pattern.
    /// </summary>
    class RegionVector : VectorWrapperReferenceBase<Region>
    {
        public RegionVector(IStructHolder holder): base(holder)
        {
        }

        public override Region this[int index]
        {
            get
            {
                Region item;
                item = new Region((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                // Only the Region's Value is passed on to SetItemValue.
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(Region item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Region item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// Agreement list; each get returns a new Agreement over an ItemStructHolder for that position.
    /// </summary>
    class AgreementVector : VectorWrapperReferenceBase<Agreement>
    {
        public AgreementVector(IStructHolder holder): base(holder)
        {
        }

        public override Agreement this[int index]
        {
            get
            {
                Agreement item;
                item = new Agreement((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(Agreement item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Agreement item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// AcceptanceFact list with the shared reference-vector rules: wrap on read, pass Value on
    /// write, check 0 through Count on insert.
    /// </summary>
    class AcceptanceFactVector : VectorWrapperReferenceBase<AcceptanceFact>
    {
        public AcceptanceFactVector(IStructHolder holder): base(holder)
        {
        }

        public override AcceptanceFact this[int index]
        {
            get
            {
                AcceptanceFact item;
                item = new AcceptanceFact((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(AcceptanceFact item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, AcceptanceFact item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// AcceptanceFactInfo list with the same reference-vector rules as AcceptanceFactVector.
    /// </summary>
    class AcceptanceFactInfoVector : VectorWrapperReferenceBase<AcceptanceFactInfo>
    {
        public AcceptanceFactInfoVector(IStructHolder holder): base(holder)
        {
        }

        public override AcceptanceFactInfo this[int index]
        {
            get
            {
                AcceptanceFactInfo item;
                item = new AcceptanceFactInfo((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(AcceptanceFactInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, AcceptanceFactInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// RemovedFeature list over VectorWrapperBase: elements are cast from raw values and IndexOf
    /// scans linearly, as in ProtectionFeatureVector.
    /// </summary>
    class RemovedFeatureVector : VectorWrapperBase<RemovedFeature>
    {
        public RemovedFeatureVector(IStructHolder holder): base(holder)
        {
        }

        public override RemovedFeature this[int index]
        {
            get
            {
                return (RemovedFeature)GetItemValue(index);
            }
            set
            {
                SetItemValue(index, value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(RemovedFeature item)
        {
            InsertImpl(Count, item);
        }

        /// <summary>
        /// Returns the first position whose element equals item by ==, or -1 after checking all
        /// Count positions; an empty vector returns -1 at once.
        /// </summary>
        public override int IndexOf(
            RemovedFeature item)
        {
            int cnt = Count;
            for (int i = 0; i < cnt; ++i)
            {
                if (this[i] == item)
                {
                    return i;
                }
            }
            // Reached only when no element matched; keeps the wrapper reachable until the whole
            // scan has finished.
            GC.KeepAlive(this);
            return -1;
        }

        public override void Insert(int index, RemovedFeature item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// ApplicationInfo list with the shared reference-vector rules.
    /// </summary>
    class ApplicationInfoVector : VectorWrapperReferenceBase<ApplicationInfo>
    {
        public ApplicationInfoVector(IStructHolder holder): base(holder)
        {
        }

        public override ApplicationInfo this[int index]
        {
            get
            {
                ApplicationInfo item;
                item = new ApplicationInfo((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(ApplicationInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ApplicationInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// WirelessNetworkInfo list with the shared reference-vector rules.
    /// </summary>
    class WirelessNetworkInfoVector : VectorWrapperReferenceBase<WirelessNetworkInfo>
    {
        public WirelessNetworkInfoVector(IStructHolder holder): base(holder)
        {
        }

        public override WirelessNetworkInfo this[int index]
        {
            get
            {
                WirelessNetworkInfo item;
                item = new WirelessNetworkInfo((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(WirelessNetworkInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, WirelessNetworkInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// AgreementInfo list with the shared reference-vector rules.
    /// </summary>
    class AgreementInfoVector : VectorWrapperReferenceBase<AgreementInfo>
    {
        public AgreementInfoVector(IStructHolder holder): base(holder)
        {
        }

        public override AgreementInfo this[int index]
        {
            get
            {
                AgreementInfo item;
                item = new AgreementInfo((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(AgreementInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, AgreementInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// ScheduleInfo list with the shared reference-vector rules.
    /// </summary>
    class ScheduleInfoVector : VectorWrapperReferenceBase<ScheduleInfo>
    {
        public ScheduleInfoVector(IStructHolder holder): base(holder)
        {
        }

        public override ScheduleInfo this[int index]
        {
            get
            {
                ScheduleInfo item;
                item = new ScheduleInfo((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(ScheduleInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ScheduleInfo item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// SsoProviderOption list with the shared reference-vector rules.
    /// </summary>
    class SsoProviderOptionVector : VectorWrapperReferenceBase<SsoProviderOption>
    {
        public SsoProviderOptionVector(IStructHolder holder): base(holder)
        {
        }

        public override SsoProviderOption this[int index]
        {
            get
            {
                SsoProviderOption item;
                item = new SsoProviderOption((IStructHolder)new ItemStructHolder(GetItemValue(index)));
                return item;
            }
            set
            {
                SetItemValue(index, value.Value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(SsoProviderOption item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, SsoProviderOption item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// VpnProtocol list over VectorWrapperBase, with cast-based reads and a linear IndexOf like
    /// RemovedFeatureVector.
    /// </summary>
    class VpnProtocolVector : VectorWrapperBase<VpnProtocol>
    {
        public VpnProtocolVector(IStructHolder holder): base(holder)
        {
        }

        public override VpnProtocol this[int index]
        {
            get
            {
                return (VpnProtocol)GetItemValue(index);
            }
            set
            {
                SetItemValue(index, value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(VpnProtocol item)
        {
            InsertImpl(Count, item);
        }

        /// <summary>
        /// For items [X, Y], IndexOf(Y) checks position 0 and then returns 1; a value that is not
        /// present gives -1 after both positions are read.
        /// </summary>
        public override int IndexOf(
            VpnProtocol item)
        {
            int cnt = Count;
            for (int i = 0; i < cnt; ++i)
            {
                if (this[i] == item)
                {
                    return i;
                }
            }
            GC.KeepAlive(this);
            return -1;
        }

        public override void Insert(int index, VpnProtocol item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// Same element type, members and bodies as VpnProtocolVector; the two differ only in class
    /// name.
    /// </summary>
    class VpnProtocolVector2 : VectorWrapperBase<VpnProtocol>
    {
        public VpnProtocolVector2(IStructHolder holder): base(holder)
        {
        }

        public override VpnProtocol this[int index]
        {
            get
            {
                return (VpnProtocol)GetItemValue(index);
            }
            set
            {
                SetItemValue(index, value);
            }
        }
        public override int Count
        {
            get
            {
                return GetItemsCount();
            }
        }

        public override void Add(VpnProtocol item)
        {
            InsertImpl(Count, item);
        }

        public override int IndexOf(
            VpnProtocol item)
        {
            int cnt = Count;
            for (int i = 0; i < cnt; ++i)
            {
                if (this[i] == item)
                {
                    return i;
                }
            }
            GC.KeepAlive(this);
            return -1;
        }

        public override void Insert(int index, VpnProtocol item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();
            InsertImpl(index, item);
        }
    }
}

namespace d
{
    /// <summary>
    /// Thrown from the module constructor when loading a C++/CLI module fails.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        /// <summary>
        /// Message text for a failure that occurs after the primary one; it ends with a newline so
        /// anything appended starts on a new line.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        protected ModuleLoadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Inner exception constructor.
        /// </summary>
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Simple constructor.
        /// </summary>
        public ModuleLoadException(string message) : base(message) { }
        }

    /// <summary>
    /// Thrown by ModuleLoadExceptionHandler when ModuleLoadExceptionHandler.Handle throws an exception.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// The format string for how the exception should display when ToString is called.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        /// <summary>
        /// The exception thrown from ModuleLoadExceptionHandler.Handle.
        /// </summary>
        private Exception nestedException;

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        protected ModuleLoadExceptionHandlerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // Restores the nested exception from the key "NestedException", which GetObjectData
            // writes; both sides must use the same key for a round trip to work.
            nestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
        }

        /// <summary>
        /// Inner exception constructor.
        /// </summary>
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            // Goes through the property setter, which only stores the field.
            this.NestedException = nestedException;
        }

        /// <summary>
        /// The exception thrown from ModuleLoadExceptionHandler.Handle.
        /// </summary>
        public Exception NestedException
        {
            get { return nestedException; }

            set { nestedException = value; }
        }

        /// <summary>
        /// The string version of the exception.
        /// </summary>
        public override string ToString()
        {
            // A missing inner or nested exception becomes an empty string, so ToString still
            // prints both section markers with nothing between them.
            string exceptionToString = (InnerException != null ? InnerException.ToString() : String.Empty);
            string nestedToString = (NestedException != null ? NestedException.ToString() : String.Empty);
            // Fills {0} with the runtime type, {1} with Message, {2} with the primary exception
            // text and {3} with the nested one; with no inner exception, for example, the primary
            // section is printed empty.
            return String.Format(formatString, this.GetType(), Message ?? String.Empty, exceptionToString ?? String.Empty, nestedToString ?? string.Empty);
        }

        /// <summary>
        /// Gets the serialization info.
        /// </summary>
        [System.Security.SecurityCritical]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base call stores the standard Exception data first; the nested exception is then
            // added under the key that the deserialization constructor reads.
            base.GetObjectData(info, context);
            info.AddValue("NestedException", NestedException, typeof(Exception));
        }
    }

    /// <summary>
    /// Singleton class that intercepts program and domain exit in order to run any module destructors.
    /// </summary>
    internal class ModuleUninitializer : System.Collections.Stack
    {
        /// <summary>
        /// An object to lock on when accessing the module uninitializer.
        /// </summary>
        private static readonly object @lock = new object();

        /// <summary>
        /// A local singleton instance.
        /// </summary>
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        /// <summary>
        /// Adds a new module destructor.
        /// </summary>
        /// <param name="handler">The module destructor handler.</param>
        [System.Security.SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            // locked becomes true only once Monitor.Enter has taken the lock, so the finally block
            // never calls Exit on a lock it does not hold.
            bool locked = false;
            try
            {
                System.Threading.Monitor.Enter(@lock, ref locked);
                // PrepareDelegate readies the handler for constrained execution when it is added,
                // not during unload.
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                // Pushed onto this Stack, so later handlers sit above earlier ones.
                Push(handler);
            }
            finally
            {
                if (locked)
                {
                    System.Threading.Monitor.Exit(@lock);
                }
            }
        }

        /// <summary>
        /// The private constructor which hooks up the domain unload event.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate is subscribed to both DomainUnload and ProcessExit, so the same
            // handlers run whichever of the two events is raised.
            var @event = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += @event;
            AppDomain.CurrentDomain.ProcessExit += @event;
        }

        /// <summary>
        /// The domain unload handler which runs all of the module destructors.
        /// </summary>
        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        [System.Security.SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            // Takes the same lock as AddHandler, so no handler is pushed while the stack is being
            // enumerated.
            lock (@lock)
            {
                // Stack enumeration starts at the top, so handlers run in reverse order of
                // registration: if A is added and then B, B runs first.
                foreach (EventHandler eventHandler in this)
                {
                    // If a handler throws, the exception leaves the loop and the handlers below it
                    // in the stack are not run.
                    eventHandler(source, arguments);
                }
            }
        }
    }
}
