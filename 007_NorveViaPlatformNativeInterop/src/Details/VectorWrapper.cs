/*
 * Declares one concrete list class per element type over the generic VectorWrapperBase, and each
 * class hands its holder to the base constructor. In every class, Add and Insert both end in the
 * base class's InsertImpl. Add passes the current Count as the position, and Insert first checks
 * that the index lies from 0 to Count inclusive. SupportedFunctionalityVector also overrides
 * IndexOf with a linear search by object.Equals. Only the element type differs between the
 * classes, so a change to the insert rules has to be repeated in each of them.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// List of ApplicationLaunchChain items; apart from the constructor, Add and Insert, all
    /// behaviour is inherited from VectorWrapperBase.
    /// </summary>
    internal class ApplicationLaunchChainVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.AppCtrl.ApplicationLaunchChain>
    {
        #region Constructor

        public ApplicationLaunchChainVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.AppCtrl.ApplicationLaunchChain item)
        {
            // Count is always a legal insert position, so appending needs no range check; on an
            // empty list the item goes to index 0.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.AppCtrl.ApplicationLaunchChain item)
        {
            // Count itself is allowed and means append: with 3 items, index 3 adds at the end
            // while 4 or -1 throw.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of PrincipalInfo items; the holder goes to the base constructor unchanged.
    /// </summary>
    internal class PrincipalInfoVector : VectorWrapperBase<Eka.Product.Facade.DeviceControl.PrincipalInfo>
    {
        #region Constructor

        public PrincipalInfoVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(Eka.Product.Facade.DeviceControl.PrincipalInfo item)
        {
            // Count is read just before the insert, so the item lands after every element present
            // at that moment.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, Eka.Product.Facade.DeviceControl.PrincipalInfo item)
        {
            // Out-of-range indexes throw before InsertImpl runs, so this call inserts nothing.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of LicensedObjectT items; the class adds no fields of its own.
    /// </summary>
    internal class LicensedObjectVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.LicensedObjectT>
    {
        #region Constructor

        public LicensedObjectVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.LicensedObjectT item)
        {
            // Same as Insert(Count, item) without the range check.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.LicensedObjectT item)
        {
            // The exception carries no parameter name or message, so callers see only its type.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of ComponentFunctionalityT items using the shared append and insert rules.
    /// </summary>
    internal class ComponentFunctionalityVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ComponentFunctionalityT>
    {
        #region Constructor

        public ComponentFunctionalityVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ComponentFunctionalityT item)
        {
            // Appends; with 4 items the new one is inserted at index 4.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ComponentFunctionalityT item)
        {
            // The upper bound uses > rather than >= because inserting at Count appends; for an
            // empty list only index 0 passes.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// Unlike its sibling classes, this one also replaces IndexOf.
    /// </summary>
    internal class SupportedFunctionalityVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.SupportedFunctionality>
    {
        #region Constructor

        public SupportedFunctionalityVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.SupportedFunctionality item)
        {
            // Inserting at Count puts the item after the current last element.
            this.InsertImpl(this.Count, item);
        }

        /// <summary>
        /// Searches from front to back, so among duplicates the lowest matching index is returned;
        /// the result is -1 when nothing matches, including on an empty list.
        /// </summary>
        public override int IndexOf(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.SupportedFunctionality item)
        {
            // Count is read once before the loop rather than on each pass.
            int count = Count;
            for (int index = 0; index < count; ++index)
            {
                // Each step reads the element through the indexer and compares it with
                // object.Equals, which is true when both are null and false when only one is.
                if (object.Equals(this[index], item))
                    return index;
            }

            return -1;
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.SupportedFunctionality item)
        {
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of ComponentInfoT records; all element access other than adding and inserting is
    /// inherited.
    /// </summary>
    internal class ComponentInfoVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ComponentInfoT>
    {
        #region Constructor

        public ComponentInfoVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ComponentInfoT item)
        {
            // Appends by inserting at the current Count; with 5 items the new one becomes index 5.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ComponentInfoT item)
        {
            // The accepted range 0..Count is one wider than the range of existing indexes, because
            // Count stands for the end.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of AppComponentInfoT records; its only state is what the base constructor keeps from
    /// the holder.
    /// </summary>
    internal class AppComponentInfoVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.AppComponentInfoT>
    {
        #region Constructor

        public AppComponentInfoVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.AppComponentInfoT item)
        {
            // No range check is needed here: Count always lies within 0..Count.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.AppComponentInfoT item)
        {
            // The index is rejected before InsertImpl is called, so a failed call leaves the list
            // unchanged.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of ProductInfoT records with the shared append and insert rules.
    /// </summary>
    internal class ProductInfoVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ProductInfoT>
    {
        #region Constructor

        public ProductInfoVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ProductInfoT item)
        {
            // Append path; on an empty list this inserts at 0.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.ProductInfoT item)
        {
            // With 2 items, indexes 0, 1 and 2 are accepted, and 2 appends; index 3 throws
            // ArgumentOutOfRangeException.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of PubKeyInfoT records; the holder is passed through to the base unchanged.
    /// </summary>
    internal class PubKeyInfoVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.PubKeyInfoT>
    {
        #region Constructor

        public PubKeyInfoVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.PubKeyInfoT item)
        {
            // Inserts after the last element present when Count is read.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.PubKeyInfoT item)
        {
            // Negative indexes are rejected here, so InsertImpl never receives one from this
            // method.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of AppCompatInfoT records; it declares nothing beyond its constructor and the two
    /// insert overrides.
    /// </summary>
    internal class AppCompatInfoVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.AppCompatInfoT>
    {
        #region Constructor

        public AppCompatInfoVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.AppCompatInfoT item)
        {
            // Equivalent to Insert(Count, item) without the bounds test.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.AppCompatInfoT item)
        {
            // Index 0 passes even on an empty list, because 0 equals Count there.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of CheckLicenseInstanceInfo items built on the generic base.
    /// </summary>
    internal class CheckLicenseInstanceInfoVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicenseInstanceInfo>
    {
        #region Constructor

        public CheckLicenseInstanceInfoVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicenseInstanceInfo item)
        {
            // Appending is an insert at Count, so it follows the same InsertImpl path as Insert.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckLicenseInstanceInfo item)
        {
            // Both ends are checked: -1 fails the lower test and Count + 1 fails the upper one.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of LicenseCheckInfoGetTime items; the class declares no fields.
    /// </summary>
    internal class LicenseCheckInfoGetTimeVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.LicenseCheckInfoGetTime>
    {
        #region Constructor

        public LicenseCheckInfoGetTimeVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.LicenseCheckInfoGetTime item)
        {
            // On a list of 1 item this inserts at index 1, after the existing element.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.LicenseCheckInfoGetTime item)
        {
            // An index equal to Count is valid and appends, so Insert(Count, item) behaves like
            // Add.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of CheckInfoT records with the shared append and insert rules.
    /// </summary>
    internal class CheckInfoVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckInfoT>
    {
        #region Constructor

        public CheckInfoVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckInfoT item)
        {
            // Count is the only position that is always valid, which is why it is used here
            // without a check.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing.CheckInfoT item)
        {
            // The check runs before anything is inserted, so a bad index leaves the list as it
            // was.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of Group presets; element reads and everything except adding come from the base.
    /// </summary>
    internal class GroupVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Group>
    {
        #region Constructor

        public GroupVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Group item)
        {
            // Appends the group after all current groups.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Group item)
        {
            // With 0 groups only index 0 passes; with 3 groups, 0 through 3 pass.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of Exclusion presets over the generic base.
    /// </summary>
    internal class ExclusionVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Exclusion>
    {
        #region Constructor

        public ExclusionVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Exclusion item)
        {
            // Inserting at Count never triggers the range exception that Insert can raise.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.Exclusion item)
        {
            // A value above Count would leave a gap, so only 0..Count is accepted.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of TrustedApp presets; the holder is handed to the base constructor as is.
    /// </summary>
    internal class TrustedAppVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.TrustedApp>
    {
        #region Constructor

        public TrustedAppVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.TrustedApp item)
        {
            // Adds at the end by way of InsertImpl with the current Count.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.TrustedApp item)
        {
            // Indexes -1 and Count + 1 both throw, while 0 and Count are accepted.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of AppControlPath presets with the shared insert rules.
    /// </summary>
    internal class AppControlPathVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlPath>
    {
        #region Constructor

        public AppControlPathVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlPath item)
        {
            // With 2 paths the new path goes to index 2.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlPath item)
        {
            // The exception is raised without a message, so an out-of-range caller gets no detail
            // beyond its type.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of AppControlHash presets; it declares nothing besides its constructor and the two
    /// insert overrides.
    /// </summary>
    internal class AppControlHashVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlHash>
    {
        #region Constructor

        public AppControlHashVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlHash item)
        {
            // Append path; it skips the bounds test because Count is always in range.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlHash item)
        {
            // The inclusive upper bound lets Insert(Count, item) append just as Add does.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }

    /// <summary>
    /// List of AppControlCert presets over the generic base.
    /// </summary>
    internal class AppControlCertVector : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlCert>
    {
        #region Constructor

        public AppControlCertVector(IStructHolder holder)
            : base(holder)
        {
        }
        #endregion

        #region VectorWrapperBase<T> Members
        public override void Add(NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlCert item)
        {
            // Appends by inserting at Count, so on an empty list the certificate goes to index 0.
            this.InsertImpl(this.Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Product.TrustedZone.Presets.AppControlCert item)
        {
            // Checked before InsertImpl is called: with 1 certificate, indexes 0 and 1 pass and 2
            // throws.
            if (index < 0 || index > this.Count)
            {
                throw new System.ArgumentOutOfRangeException();
            }

            this.InsertImpl(index, item);
        }
        #endregion
    }
}
