/*
 * Wraps a set of nested native records as managed objects, each over memory reached through
 * GetNativeValue. FileInfo's Equals descends into FileDescription and WisdomOfCrowdsInfo, whose
 * own Equals in turn descends into its two nested sharing records. WoCGeoSharing exposes its
 * entries as a list wrapper of WoCGeoSharingItem, and those entries are compared item by item.
 * Each accessor touches only the field at its record's own address and calls GC.KeepAlive
 * afterward. Equality is structural: nested wrappers are compared through Equals, fixed arrays and
 * lists through SequenceEqual, and scalars and strings through ==.
 */
#region Using Directives

using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Linq;

#endregion

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Facade.Hips
{

    [NativeStructInfo(Id = 3674139358)]
    public partial class FileDescription : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Builds over storage from holder, tagged with the id from the NativeStructInfo attribute.
        /// The owner-and-pointer overload below is given an address instead.
        /// </summary>
        internal FileDescription(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3674139358)
        {
        }

        internal unsafe FileDescription(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3674139358)
        {
        }

        protected unsafe FileDescription(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FileDescription(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.facade.hips.FileDescription* GetNativeStructPointer()
        {
            // This is only a cast of the same address to the typed layout for internal callers;
            // nothing is read.
            return (ksn.facade.hips.FileDescription*)GetNativeValue();
        }

        public unsafe string VendorName
        {
            get
            {
                // The property is read-only: the characters at offset zero are read through
                // Module1.ReadNativeChars and turned into a managed string on each get.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue())));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                // A null argument is never equal, which matches the usual contract for Equals.
                return false;
            }

            FileDescription other = obj as FileDescription;

            // An obj of any type other than FileDescription or a subclass becomes null through as
            // and is rejected here.
            if ((object)other == null)
            {
                return false;
            }

            // Both names compare by string value, and the comparison stops at VendorName when it
            // differs.
            bool result = this.VendorName == other.VendorName &&
            this.ProductName == other.ProductName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 1405675834)]
    public partial class WoCGroupSharing : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal WoCGroupSharing(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1405675834)
        {
        }

        internal unsafe WoCGroupSharing(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1405675834)
        {
        }

        protected unsafe WoCGroupSharing(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WoCGroupSharing(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.facade.hips.WoCGroupSharing* GetNativeStructPointer()
        {
            return (ksn.facade.hips.WoCGroupSharing*)GetNativeValue();
        }

        public unsafe byte TrustedPerc
        {
            get
            {
                // TrustedPerc is the single byte at offset zero, so it holds values from 0 to 255
                // and the byte casts lose nothing.
                byte result = *(byte*)(GetNativeValue());
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                *(byte*)(GetNativeValue()) = (byte)(value);
                // KeepAlive after the write keeps the wrapper reachable until the byte has been
                // stored.
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            WoCGroupSharing other = obj as WoCGroupSharing;

            if ((object)other == null)
            {
                return false;
            }

            // All four byte fields must match. For example, 40, 30, 20, 10 against 40, 30, 20, 11
            // fails only at UntrustedPerc, after the first three compare equal.
            bool result = this.TrustedPerc == other.TrustedPerc &&
            this.LowRestPerc == other.LowRestPerc &&
            this.HiRestPerc == other.HiRestPerc &&
            this.UntrustedPerc == other.UntrustedPerc;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 871964256)]
    public partial class WoCGeoSharingItem : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal WoCGeoSharingItem(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 871964256)
        {
        }

        internal unsafe WoCGeoSharingItem(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 871964256)
        {
        }

        protected unsafe WoCGeoSharingItem(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WoCGeoSharingItem(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.facade.hips.WoCGeoSharingItem* GetNativeStructPointer()
        {
            return (ksn.facade.hips.WoCGeoSharingItem*)GetNativeValue();
        }

        public unsafe FixedSByteArray CountryCode
        {
            get
            {
                // CountryCode is treated as a fixed array of two sbytes at offset zero, wrapped
                // with m_holder through a StructHolderFieldReference. Each get builds a new
                // wrapper, and the property has no setter.
                void* p = GetNativeValue();
                FixedSByteArray result = new FixedSByteArray(new StructHolderFieldReference(m_holder, p), 2);
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            WoCGeoSharingItem other = obj as WoCGeoSharingItem;

            if ((object)other == null)
            {
                return false;
            }

            // SequenceEqual checks both elements in order, so codes with the same bytes swapped
            // are unequal. Percent is compared only when the codes match.
            bool result = this.CountryCode.SequenceEqual(other.CountryCode) &&
            this.Percent == other.Percent;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Declared without partial, so its whole set of members is declared here and Equals covers all
    /// of it.
    /// </summary>
    [NativeStructInfo(Id = 3457320924)]
    public class WoCGeoSharing : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal WoCGeoSharing(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3457320924)
        {
        }

        internal unsafe WoCGeoSharing(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3457320924)
        {
        }

        protected unsafe WoCGeoSharing(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WoCGeoSharing(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.facade.hips.WoCGeoSharing* GetNativeStructPointer()
        {
            return (ksn.facade.hips.WoCGeoSharing*)GetNativeValue();
        }

        public unsafe global::System.Collections.Generic.IList<WoCGeoSharingItem> VGeoSharingList
        {
            get
            {
                // The list sits at offset zero and is exposed as an IList through a
                // WoCGeoSharingItemList tied to m_holder and that address. Each get builds a new
                // list wrapper.
                void* p = GetNativeValue();
                WoCGeoSharingItemList result = new WoCGeoSharingItemList(new StructHolderFieldReference(m_holder, p));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            WoCGeoSharing other = obj as WoCGeoSharing;

            if ((object)other == null)
            {
                return false;
            }

            // SequenceEqual uses the default comparer, which calls WoCGeoSharingItem.Equals. Two
            // lists are therefore equal only when they have the same length and matching
            // CountryCode and Percent at each position; two empty lists compare equal.
            bool result = this.VGeoSharingList.SequenceEqual(other.VGeoSharingList);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 2607910413)]
    public partial class WisdomOfCrowdsInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// The enum is backed by uint, and its four members take the values 0 to 3. Any other uint
        /// can still be cast to this type without error.
        /// </summary>
        public enum DangerLevel : uint
        {

            NoDanger = 0,

            Low = 1,

            Suspicious = 2,

            PotentiallyDangerous = 3
        }
        /// <summary>
        /// Builds over storage from holder with the id declared on the attribute. Subclasses use
        /// the protected overloads to pass their own id.
        /// </summary>
        internal WisdomOfCrowdsInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2607910413)
        {
        }

        internal unsafe WisdomOfCrowdsInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2607910413)
        {
        }

        protected unsafe WisdomOfCrowdsInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WisdomOfCrowdsInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.facade.hips.WisdomOfCrowdsInfo* GetNativeStructPointer()
        {
            return (ksn.facade.hips.WisdomOfCrowdsInfo*)GetNativeValue();
        }

        public unsafe uint UsersCount
        {
            get
            {
                // UsersCount is the 32-bit value at offset zero, read as int and returned as uint
                // with its bits kept.
                int result = *(int*)(GetNativeValue());
                GC.KeepAlive(this);
                return (uint)result;
            }

            set
            {
                *(int*)(GetNativeValue()) = (int)(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            WisdomOfCrowdsInfo other = obj as WisdomOfCrowdsInfo;

            if ((object)other == null)
            {
                return false;
            }

            // The two nested records are compared through Equals on their wrappers, and the rest
            // with ==. Comparison runs left to right and stops at the first mismatch.
            bool result = this.UsersCount == other.UsersCount &&
            this.TFirstRequestTime == other.TFirstRequestTime &&
            this.GroupSharing.Equals(other.GroupSharing) &&
            this.GeoSharing.Equals(other.GeoSharing) &&
            this.DangerLevelProperty == other.DangerLevelProperty;
            // KeepAlive on both wrappers keeps them reachable until every field read above has
            // finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 1603685621)]
    public partial class FileInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal FileInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1603685621)
        {
        }

        internal unsafe FileInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1603685621)
        {
        }

        protected unsafe FileInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected FileInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe ksn.facade.hips.FileInfo* GetNativeStructPointer()
        {
            return (ksn.facade.hips.FileInfo*)GetNativeValue();
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            FileInfo other = obj as FileInfo;

            if ((object)other == null)
            {
                return false;
            }

            // TrustedGroup is checked first, then the two nested records through their own Equals,
            // so a difference in FileDescription skips the WisdomOfCrowdsInfo comparison.
            bool result = this.TrustedGroup == other.TrustedGroup &&
            this.FileDescription.Equals(other.FileDescription) &&
            this.WisdomOfCrowdsInfo.Equals(other.WisdomOfCrowdsInfo);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
