/*
 * Binds the generic VectorWrapperBase to concrete element types, one class per type, so callers
 * get a typed vector over storage reached through an IStructHolder. Every class follows the same
 * pattern. The constructor hands the holder to the base. The getter reads through GetItem with the
 * element type spelled out, and the setter and Count forward to the base. Both Add and Insert end
 * in InsertImpl. Insert alone checks its index, accepting 0 through Count inclusive, while Add
 * passes Count itself and so needs no check. None of the classes declares a field, so all state
 * lives in the base.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// Typed vector of RunningSession items; it adds no state and relies on the base for storage,
    /// lookup and insertion.
    /// </summary>
    class RunningSessionVector : VectorWrapperBase<Eka.Bl.Parctrl.RunningSession>
    {
        /// <summary>
        /// The holder goes to the base unchanged; this class keeps no reference of its own.
        /// </summary>
        public RunningSessionVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Bl.Parctrl.RunningSession>

        public override Eka.Bl.Parctrl.RunningSession this[int index]
        {
            // GetItem is called with an explicit type argument so the base returns the concrete
            // element type without a cast here.
            get { return GetItem<Eka.Bl.Parctrl.RunningSession>(index); }
            // Writing base[index] rather than this[index] reaches the base indexer; assigning
            // through this indexer here would call this setter again and recurse without end.
            set { base[index] = value; }
        }

        public override int Count
        {
            // Count is whatever the base reports through CountImpl; Add and Insert both read it at
            // the moment they run.
            get { return CountImpl; }
        }

        /// <summary>
        /// Appends by inserting at position Count, the one index just past the last element.
        /// </summary>
        public override void Add(Eka.Bl.Parctrl.RunningSession item)
        {
            // No range check is needed here because Count always lies inside the range Insert
            // accepts.
            InsertImpl(Count, item);
        }

        /// <summary>
        /// Inserts at index, where index equal to Count has the same effect as Add.
        /// </summary>
        public override void Insert(int index, Eka.Bl.Parctrl.RunningSession item)
        {
            // Valid positions run from 0 to Count inclusive: with 3 items, 0 through 3 are
            // accepted and 3 appends, while -1 or 4 throw before the base is touched.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// Typed vector of the ApplicationInfo type from the AppCtrl facade Ui namespace.
    /// </summary>
    class ApplicationInfoVector : VectorWrapperBase<Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo>
    {
        public ApplicationInfoVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<AppCtrl.Facade.Product.Ui.ApplicationInfo>

        public override Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo this[int index]
        {
            // The full namespace in the type argument keeps this distinct from the other
            // ApplicationInfo type wrapped by UnwantedApplicationInfoVector.
            get { return GetItem<Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo item)
        {
            // On an empty vector this calls InsertImpl(0, item), making the item the first
            // element.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo item)
        {
            // Checked against the current Count, so the allowed upper bound grows by one after
            // each successful insert.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of ProcessInfo items from the same Ui namespace as ApplicationInfoVector.
    /// </summary>
    class ProcessInfoVector : VectorWrapperBase<Eka.AppCtrl.Facade.Product.Ui.ProcessInfo>
    {
        public ProcessInfoVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<AppCtrl.Facade.Product.Ui.ProcessInfo>

        public override Eka.AppCtrl.Facade.Product.Ui.ProcessInfo this[int index]
        {
            // This getter checks nothing itself; any bounds handling on reads belongs to GetItem
            // in the base.
            get { return GetItem<Eka.AppCtrl.Facade.Product.Ui.ProcessInfo>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.AppCtrl.Facade.Product.Ui.ProcessInfo item)
        {
            InsertImpl(Count, item);
        }

        /// <summary>
        /// Unlike Add, this path validates the index, because the index comes from the caller.
        /// </summary>
        public override void Insert(int index, Eka.AppCtrl.Facade.Product.Ui.ProcessInfo item)
        {
            // The exception is thrown with no parameter name or message.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of ThreatInfo items.
    /// </summary>
    class ThreatInfoVector : VectorWrapperBase<Eka.Threats.ThreatInfo>
    {
        public ThreatInfoVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Threats.ThreatInfo>

        public override Eka.Threats.ThreatInfo this[int index]
        {
            get { return GetItem<Eka.Threats.ThreatInfo>(index); }
            // Writes go straight to the base indexer; this class adds no validation on assignment.
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Threats.ThreatInfo item)
        {
            // Equivalent to Insert(Count, item) without the range check, which could never fail
            // for that index.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Threats.ThreatInfo item)
        {
            // On an empty vector only index 0 passes (0 ≤ 0 ≤ 0); any other index throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of ThreatChange items from the Antimalware namespace.
    /// </summary>
    class ThreatChangeVector : VectorWrapperBase<Eka.Antimalware.ThreatChange>
    {
        public ThreatChangeVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Antimalware.ThreatChange>

        public override Eka.Antimalware.ThreatChange this[int index]
        {
            // Reads resolve to the ThreatChange element type through the generic GetItem call.
            get { return GetItem<Eka.Antimalware.ThreatChange>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            // The override only forwards to CountImpl and changes nothing about how the count is
            // obtained.
            get { return CountImpl; }
        }

        public override void Add(Eka.Antimalware.ThreatChange item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Antimalware.ThreatChange item)
        {
            // Guards InsertImpl from negative indexes and from indexes past the end.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of RollbackActionInfo items.
    /// </summary>
    class RollbackActionInfoVector : VectorWrapperBase<Eka.Antimalware.RollbackActionInfo>
    {
        /// <summary>
        /// Construction does nothing beyond calling the base constructor with the holder.
        /// </summary>
        public RollbackActionInfoVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Antimalware.RollbackActionInfo>

        public override Eka.Antimalware.RollbackActionInfo this[int index]
        {
            get { return GetItem<Eka.Antimalware.RollbackActionInfo>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Antimalware.RollbackActionInfo item)
        {
            // Add always lands at the end: with 2 items it inserts at index 2, giving 3.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Antimalware.RollbackActionInfo item)
        {
            // With Count 5, Insert(5, x) appends and Insert(6, x) throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of BlockingProcessInformation items from the PatchManagement namespace.
    /// </summary>
    class BlockingProcessInformationVector : VectorWrapperBase<Eka.Antimalware.PatchManagement.BlockingProcessInformation>
    {
        public BlockingProcessInformationVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Antimalware.PatchManagement.BlockingProcessInformation>

        public override Eka.Antimalware.PatchManagement.BlockingProcessInformation this[int index]
        {
            // GetItem is given the fully qualified element type so the base returns that type
            // directly.
            get { return GetItem<Eka.Antimalware.PatchManagement.BlockingProcessInformation>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Antimalware.PatchManagement.BlockingProcessInformation item)
        {
            // Reads Count once and passes it as the insertion position.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Antimalware.PatchManagement.BlockingProcessInformation item)
        {
            // Both bounds are checked before any change is made, so a rejected call leaves the
            // vector as it was.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of NetworkConnectionState items, the first of three wrappers over
    /// HomeDeviceProtection types.
    /// </summary>
    class NetworkConnectionStateVector : VectorWrapperBase<Eka.Bl.HomeDeviceProtection.NetworkConnectionState>
    {
        public NetworkConnectionStateVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Bl.HomeDeviceProtection.NetworkConnectionState>

        public override Eka.Bl.HomeDeviceProtection.NetworkConnectionState this[int index]
        {
            get { return GetItem<Eka.Bl.HomeDeviceProtection.NetworkConnectionState>(index); }
            // Assignment uses the base indexer, keeping index handling for writes in one place.
            set { base[index] = value; }
        }

        public override int Count
        {
            // Count is not stored here; each read goes to CountImpl.
            get { return CountImpl; }
        }

        public override void Add(Eka.Bl.HomeDeviceProtection.NetworkConnectionState item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.HomeDeviceProtection.NetworkConnectionState item)
        {
            // An index equal to Count is allowed and appends, matching what Add does.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of DeviceInformation items from HomeDeviceProtection.
    /// </summary>
    class DeviceInformationVector : VectorWrapperBase<Eka.Bl.HomeDeviceProtection.DeviceInformation>
    {
        public DeviceInformationVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Bl.HomeDeviceProtection.DeviceInformation>

        public override Eka.Bl.HomeDeviceProtection.DeviceInformation this[int index]
        {
            // Returns the element at index through the base's typed GetItem.
            get { return GetItem<Eka.Bl.HomeDeviceProtection.DeviceInformation>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Bl.HomeDeviceProtection.DeviceInformation item)
        {
            // Appends by reusing InsertImpl with the current Count, so Add and Insert share one
            // insertion path.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.HomeDeviceProtection.DeviceInformation item)
        {
            // Rejects any index below 0 or above Count with ArgumentOutOfRangeException.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of OpenPortsInfo items from HomeDeviceProtection.
    /// </summary>
    class OpenPortsInfoVector : VectorWrapperBase<Eka.Bl.HomeDeviceProtection.OpenPortsInfo>
    {
        public OpenPortsInfoVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Bl.HomeDeviceProtection.OpenPortsInfo>

        public override Eka.Bl.HomeDeviceProtection.OpenPortsInfo this[int index]
        {
            // Each read asks the base for the element at index as OpenPortsInfo.
            get { return GetItem<Eka.Bl.HomeDeviceProtection.OpenPortsInfo>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Bl.HomeDeviceProtection.OpenPortsInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.HomeDeviceProtection.OpenPortsInfo item)
        {
            // For a vector of 4, the accepted range is 0 to 4, and 4 appends.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of the HipsFacade Application type; the class name carries a Hips prefix that
    /// the element type's short name lacks.
    /// </summary>
    class HipsApplicationVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.Application>
    {
        public HipsApplicationVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.Application>

        public override Eka.ProductPlatform.HipsFacade.Application this[int index]
        {
            // The getter binds GetItem to the HipsFacade Application type.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.Application>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.Application item)
        {
            // Add needs no check of its own because Count is always a valid position.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.Application item)
        {
            // The upper bound is inclusive, unlike a read index, so Count itself is accepted here.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of HipsFacade Resource items.
    /// </summary>
    class HipsResourceVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.Resource>
    {
        public HipsResourceVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.Resource>

        public override Eka.ProductPlatform.HipsFacade.Resource this[int index]
        {
            // Element reads go through GetItem with the Resource type argument.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.Resource>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.Resource item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.Resource item)
        {
            // Negative indexes and indexes greater than Count are refused before InsertImpl runs.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of HipsFacade Rule items.
    /// </summary>
    class HipsRuleVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.Rule>
    {
        public HipsRuleVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.Rule>

        public override Eka.ProductPlatform.HipsFacade.Rule this[int index]
        {
            // Returns the Rule at index from the base.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.Rule>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.Rule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.Rule item)
        {
            // With Count 0 only Insert(0, x) succeeds; Insert(1, x) throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of HipsFacade Permission items.
    /// </summary>
    class PermissionVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.Permission>
    {
        public PermissionVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.Permission>

        public override Eka.ProductPlatform.HipsFacade.Permission this[int index]
        {
            // Reads the Permission at index through the base's typed accessor.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.Permission>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.Permission item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.Permission item)
        {
            // Checks the index against the live Count, so it reflects earlier Add and Insert calls
            // on this vector.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of FirewallRuleTemplate items.
    /// </summary>
    class FirewallRuleTemplateVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.FirewallRuleTemplate>
    {
        public FirewallRuleTemplateVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.FirewallRuleTemplate>

        public override Eka.ProductPlatform.HipsFacade.FirewallRuleTemplate this[int index]
        {
            // GetItem is bound to FirewallRuleTemplate for reads.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.FirewallRuleTemplate>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.FirewallRuleTemplate item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.FirewallRuleTemplate item)
        {
            // Accepts 0 to Count inclusive; an index of Count behaves like Add.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of FirewallRule items.
    /// </summary>
    class FirewallRuleVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.FirewallRule>
    {
        public FirewallRuleVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.FirewallRule>

        public override Eka.ProductPlatform.HipsFacade.FirewallRule this[int index]
        {
            // Reads return FirewallRule values through GetItem.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.FirewallRule>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.FirewallRule item)
        {
            // Appends at the current end by inserting at Count.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.FirewallRule item)
        {
            // Any index outside 0..Count raises ArgumentOutOfRangeException before the base is
            // called.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of FirewallPacketRule items.
    /// </summary>
    class FirewallPacketRuleVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.FirewallPacketRule>
    {
        public FirewallPacketRuleVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.FirewallPacketRule>

        public override Eka.ProductPlatform.HipsFacade.FirewallPacketRule this[int index]
        {
            // GetItem is given FirewallPacketRule so the base returns that type.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.FirewallPacketRule>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.FirewallPacketRule item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.FirewallPacketRule item)
        {
            // For 7 items, Insert(7, x) appends and Insert(8, x) throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of ApplicationChange items; it parallels HipsApplicationVector for the matching
    /// change type.
    /// </summary>
    class ApplicationChangeVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.ApplicationChange>
    {
        public ApplicationChangeVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.ApplicationChange>

        public override Eka.ProductPlatform.HipsFacade.ApplicationChange this[int index]
        {
            // Reads return ApplicationChange values from the base.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.ApplicationChange>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.ApplicationChange item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.ApplicationChange item)
        {
            // The range check runs before InsertImpl, so an invalid index never reaches the base.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of ResourceChange items, parallel to HipsResourceVector.
    /// </summary>
    class ResourceChangeVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.ResourceChange>
    {
        public ResourceChangeVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.ResourceChange>

        public override Eka.ProductPlatform.HipsFacade.ResourceChange this[int index]
        {
            // GetItem is bound to ResourceChange.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.ResourceChange>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.ResourceChange item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.ResourceChange item)
        {
            // Valid insertion points are 0 through Count; everything else throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of RuleChange items, parallel to HipsRuleVector.
    /// </summary>
    class RuleChangeVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.RuleChange>
    {
        public RuleChangeVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.RuleChange>

        public override Eka.ProductPlatform.HipsFacade.RuleChange this[int index]
        {
            // Returns the RuleChange at index via the base.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.RuleChange>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.RuleChange item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.RuleChange item)
        {
            // An empty vector accepts only index 0 here.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of FirewallRuleChange items, parallel to FirewallRuleVector.
    /// </summary>
    class FirewallRuleChangeVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.FirewallRuleChange>
    {
        public FirewallRuleChangeVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.FirewallRuleChange>

        public override Eka.ProductPlatform.HipsFacade.FirewallRuleChange this[int index]
        {
            // Reads go through GetItem bound to FirewallRuleChange.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.FirewallRuleChange>(index); }
            set { base[index] = value; }
        }
 
        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.FirewallRuleChange item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.FirewallRuleChange item)
        {
            // Rejects negative indexes and any index greater than Count.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of FirewallPacketRuleChange items, parallel to FirewallPacketRuleVector.
    /// </summary>
    class FirewallPacketRuleChangeVector : VectorWrapperBase<Eka.ProductPlatform.HipsFacade.FirewallPacketRuleChange>
    {
        public FirewallPacketRuleChangeVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<ProductPlatform.HipsFacade.FirewallPacketRuleChange>

        public override Eka.ProductPlatform.HipsFacade.FirewallPacketRuleChange this[int index]
        {
            // GetItem returns FirewallPacketRuleChange values.
            get { return GetItem<Eka.ProductPlatform.HipsFacade.FirewallPacketRuleChange>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.ProductPlatform.HipsFacade.FirewallPacketRuleChange item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.ProductPlatform.HipsFacade.FirewallPacketRuleChange item)
        {
            // With Count 2, indexes 0, 1 and 2 are accepted and 2 appends.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// Typed vector of IncompatibleSoftwareItem items.
    /// </summary>
    class IncompatibleSoftwareItemVector : VectorWrapperBase<Eka.Bl.IncompatibleSoftwareItem>
    {
        public IncompatibleSoftwareItemVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Bl.IncompatibleSoftwareItem>

        public override Eka.Bl.IncompatibleSoftwareItem this[int index]
        {
            // Returns the element at index as IncompatibleSoftwareItem.
            get { return GetItem<Eka.Bl.IncompatibleSoftwareItem>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Bl.IncompatibleSoftwareItem item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.IncompatibleSoftwareItem item)
        {
            // Both bounds are checked against Count before the insert is passed to the base.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of RuleProcessingResult items from the WeakSettings namespace.
    /// </summary>
    class RuleProcessingResultVector : VectorWrapperBase<Eka.Bl.WeakSettings.RuleProcessingResult>
    {
        public RuleProcessingResultVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Bl.WeakSettings.RuleProcessingResult>

        public override Eka.Bl.WeakSettings.RuleProcessingResult this[int index]
        {
            // Reads are bound to RuleProcessingResult through GetItem.
            get { return GetItem<Eka.Bl.WeakSettings.RuleProcessingResult>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Bl.WeakSettings.RuleProcessingResult item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.WeakSettings.RuleProcessingResult item)
        {
            // An index of Count appends; anything past it or below zero throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of RegionInfo items from the InterproductFacade namespace.
    /// </summary>
    class RegionInfoVector : VectorWrapperBase<Eka.Ksde.InterproductFacade.RegionInfo>
    {
        public RegionInfoVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Ksde.InterproductFacade.RegionInfo>

        public override Eka.Ksde.InterproductFacade.RegionInfo this[int index]
        {
            // Returns the RegionInfo at index from the base.
            get { return GetItem<Eka.Ksde.InterproductFacade.RegionInfo>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Ksde.InterproductFacade.RegionInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Ksde.InterproductFacade.RegionInfo item)
        {
            // Validates the insertion point against the current Count.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of the UnwantedProducts ApplicationInfo type; despite the shared short name,
    /// its element type is not the one ApplicationInfoVector holds.
    /// </summary>
    class UnwantedApplicationInfoVector : VectorWrapperBase<Eka.Antimalware.UnwantedProducts.ApplicationInfo>
    {
        public UnwantedApplicationInfoVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Antimalware.UnwantedProducts.ApplicationInfo>

        public override Eka.Antimalware.UnwantedProducts.ApplicationInfo this[int index]
        {
            // The fully qualified type argument selects the UnwantedProducts ApplicationInfo
            // rather than the Ui one.
            get { return GetItem<Eka.Antimalware.UnwantedProducts.ApplicationInfo>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Antimalware.UnwantedProducts.ApplicationInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Antimalware.UnwantedProducts.ApplicationInfo item)
        {
            // Accepts 0 to Count inclusive before calling InsertImpl.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of BlockingApplicationInfo items from VulnerabilityPrevention.
    /// </summary>
    class BlockingApplicationInfoVector : VectorWrapperBase<Eka.Bl.VulnerabilityPrevention.BlockingApplicationInfo>
    {
        public BlockingApplicationInfoVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Bl.VulnerabilityPrevention.BlockingApplicationInfo>

        public override Eka.Bl.VulnerabilityPrevention.BlockingApplicationInfo this[int index]
        {
            // Reads return BlockingApplicationInfo through GetItem.
            get { return GetItem<Eka.Bl.VulnerabilityPrevention.BlockingApplicationInfo>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Bl.VulnerabilityPrevention.BlockingApplicationInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.VulnerabilityPrevention.BlockingApplicationInfo item)
        {
            // With Count 1, Insert(0, x) and Insert(1, x) pass; Insert(2, x) throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of StartupItemDescriptor items from PerformanceTools.
    /// </summary>
    class StartupItemDescriptorVector : VectorWrapperBase<Eka.PerformanceTools.StartupItemDescriptor>
    {
        public StartupItemDescriptorVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<PerformanceTools.StartupItemDescriptor>

        public override Eka.PerformanceTools.StartupItemDescriptor this[int index]
        {
            // GetItem is bound to StartupItemDescriptor.
            get { return GetItem<Eka.PerformanceTools.StartupItemDescriptor>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.PerformanceTools.StartupItemDescriptor item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.PerformanceTools.StartupItemDescriptor item)
        {
            // Rejects indexes outside 0..Count before the base sees them.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of LargeFileInfo items from PerformanceTools.
    /// </summary>
    class LargeFileInfoVector : VectorWrapperBase<Eka.PerformanceTools.LargeFileInfo>
    {
        public LargeFileInfoVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<PerformanceTools.LargeFileInfo>

        public override Eka.PerformanceTools.LargeFileInfo this[int index]
        {
            // Returns the LargeFileInfo at index.
            get { return GetItem<Eka.PerformanceTools.LargeFileInfo>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.PerformanceTools.LargeFileInfo item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.PerformanceTools.LargeFileInfo item)
        {
            // The upper bound is inclusive so that Count itself means append.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of DuplicateFilesGroup items; Count is the number of group elements, not of
    /// files inside them.
    /// </summary>
    class DuplicateFilesGroupVector : VectorWrapperBase<Eka.PerformanceTools.DuplicateFilesGroup>
    {
        public DuplicateFilesGroupVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<PerformanceTools.DuplicateFilesGroup>

        public override Eka.PerformanceTools.DuplicateFilesGroup this[int index]
        {
            // Each read returns one whole DuplicateFilesGroup element.
            get { return GetItem<Eka.PerformanceTools.DuplicateFilesGroup>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.PerformanceTools.DuplicateFilesGroup item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.PerformanceTools.DuplicateFilesGroup item)
        {
            // Validates the index against the number of groups currently held.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of RegistryProblem items from the RegistryScan namespace.
    /// </summary>
    class RegistryProblemVector : VectorWrapperBase<Eka.PerformanceTools.RegistryScan.RegistryProblem>
    {
        public RegistryProblemVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<PerformanceTools.RegistryScan.RegistryProblem>

        public override Eka.PerformanceTools.RegistryScan.RegistryProblem this[int index]
        {
            // Reads are bound to RegistryProblem through GetItem.
            get { return GetItem<Eka.PerformanceTools.RegistryScan.RegistryProblem>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.PerformanceTools.RegistryScan.RegistryProblem item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.PerformanceTools.RegistryScan.RegistryProblem item)
        {
            // Any index below 0 or above Count throws before insertion.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of FaviconDescription items.
    /// </summary>
    class FaviconDescriptionVector : VectorWrapperBase<Eka.Bl.FaviconDescription>
    {
        public FaviconDescriptionVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Bl.FaviconDescription>

        public override Eka.Bl.FaviconDescription this[int index]
        {
            // Returns the FaviconDescription at index from the base.
            get { return GetItem<Eka.Bl.FaviconDescription>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Bl.FaviconDescription item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.FaviconDescription item)
        {
            // With Count 3, Insert(3, x) appends and Insert(-1, x) throws.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of SkippedBalloon items.
    /// </summary>
    class SkippedBalloonVector : VectorWrapperBase<Eka.Bl.SkippedBalloon>
    {
        public SkippedBalloonVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Bl.SkippedBalloon>

        public override Eka.Bl.SkippedBalloon this[int index]
        {
            // GetItem is bound to SkippedBalloon for reads.
            get { return GetItem<Eka.Bl.SkippedBalloon>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Bl.SkippedBalloon item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Bl.SkippedBalloon item)
        {
            // Checks 0 ≤ index ≤ Count before passing the insert to the base.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }

    /// <summary>
    /// Typed vector of ReportSize items from the Reporting namespace.
    /// </summary>
    class ReportSizeVector : VectorWrapperBase<Eka.Product.Subsystem.Reporting.ReportSize>
    {
        public ReportSizeVector(IStructHolder holder) : base(holder) { }

        #region Implementation of IVector<Product.Subsystem.Reporting.ReportSize>

        public override Eka.Product.Subsystem.Reporting.ReportSize this[int index]
        {
            // Returns the ReportSize at index through GetItem.
            get { return GetItem<Eka.Product.Subsystem.Reporting.ReportSize>(index); }
            set { base[index] = value; }
        }

        public override int Count
        {
            get { return CountImpl; }
        }

        public override void Add(Eka.Product.Subsystem.Reporting.ReportSize item)
        {
            // Appends by inserting at the current Count.
            InsertImpl(Count, item);
        }

        public override void Insert(int index, Eka.Product.Subsystem.Reporting.ReportSize item)
        {
            // As in every wrapper here, only 0 through Count inclusive is accepted.
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException();

            InsertImpl(index, item);
        }

        #endregion
    }
}
