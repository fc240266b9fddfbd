/*
 * Exposes a native product-catalog record as managed wrappers that read and write fields directly
 * in native memory, at fixed byte offsets from the pointer their holder returns. A ProductCatalog
 * holds an Acquisition at offset 0 and a ProductRegistry at 0x40. The Acquisition begins with its
 * SaleSchedule, whose two dates, store string and product vector sit at 0, 0x08, 0x10 and 0x30.
 * The registry begins with a vector of RegistryRecord. Nested getters build a wrapper over the
 * parent's holder and a pointer into its memory, while setters copy native contents from the given
 * wrapper through NativeHelpers, and each Equals compares fields in order and stops at the first
 * mismatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat
{
    using Product = NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat.Product;
    /// <summary>
    /// Binds the wrapper to native type id 0x670E1AE1; the internal constructors pass that id to
    /// EkaStruct, while the protected overloads let a subclass supply its own.
    /// </summary>
    [NativeStructInfo(Id = 0x670E1AE1)]
    public class SaleSchedule : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Takes the struct's memory from the holder alone; the overload below also takes a
        /// pointer, and Acquisition's getter uses it to point into the acquisition's own memory.
        /// </summary>
        internal SaleSchedule(IStructHolder holder) : base(holder, 0x670E1AE1) { }

        internal unsafe SaleSchedule(IStructHolder owner, void* pointer) : base(owner, pointer, 0x670E1AE1) { }

        protected unsafe SaleSchedule(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected SaleSchedule(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// Gives interop code in this assembly the typed native pointer; a caller should keep this
        /// wrapper reachable while using it, as the property getters do with GC.KeepAlive.
        /// </summary>
        internal unsafe bl.acquisition_offer.v2.product_cat.SaleSchedule* v()
        {
            return ((bl.acquisition_offer.v2.product_cat.SaleSchedule*)m_holder.GetValue());
        }

        public unsafe DateTime DateFrom {
            get {
                datetime_t wstrct;
                // DateFrom is the first field, so the struct pointer itself is read as a
                // datetime_t and converted through NativeHelpers.
                bl.acquisition_offer.v2.product_cat.SaleSchedule* pthis = ((bl.acquisition_offer.v2.product_cat.SaleSchedule*)m_holder.GetValue());
                (wstrct) = (*(datetime_t*)pthis);
                DateTime r = NativeHelpers.ToDateTime(wstrct);
                // Keeps the wrapper, and the holder it references, reachable until the native read
                // is done, so the garbage collector cannot collect it mid-read.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }

        }
        public unsafe DateTime DateTo {
            get {
                datetime_t wstrct;
                bl.acquisition_offer.v2.product_cat.SaleSchedule* pthis = ((bl.acquisition_offer.v2.product_cat.SaleSchedule*)m_holder.GetValue());
                (wstrct) = (*(datetime_t*)((byte*)pthis + 0x08));
                DateTime r = NativeHelpers.ToDateTime(wstrct);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }

        }
        public unsafe string Estore {
            get {
                // Copies the native string at offset 0x10 into a new managed string, so later
                // native changes do not alter the returned value.
                string r = new string(NativeHelpers.GetChars((eka.types.string_t*)((byte*)m_holder.GetValue() + 0x10)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }

        }
        public unsafe IList<Product> Products {
            get {
                // The product vector starts at 0x30; the returned list is a ProductVector built
                // over a reference to this field within the holder.
                void* fieldPointer = (byte*)m_holder.GetValue() + 0x30;
                ProductVector r = new ProductVector(new StructHolderFieldReference(m_holder, fieldPointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
        }

        /// <summary>
        /// Equal when obj is a SaleSchedule with the same dates, store string and products; the
        /// fields are read in that order and the chain stops at the first difference, so if the
        /// DateFrom values differ, the rest are never read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.SaleSchedule self = obj as NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.SaleSchedule;
            if (self == null) {
                return false;
            }
            bool r = false;
            IList<Product> tempProducts;
            string tempEstore;
            DateTime tempDateTo;
            DateTime tempDateFrom = self.DateFrom;
            if ((DateFrom == tempDateFrom)) {
                tempDateTo = self.DateTo;
                if ((DateTo == tempDateTo)) {
                    tempEstore = self.Estore;
                    if ((Estore == tempEstore)) {
                        tempProducts = self.Products;
                        // SequenceEqual compares Product elements pairwise in order with their
                        // Equals, so lists of different lengths, or the same products in another
                        // order, are unequal.
                        if (Enumerable.SequenceEqual(Products, tempProducts)) {
                            r = true;
                        }
                    }
                }
            }
            // Keeps both wrappers reachable until all their native reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return r;
        }
    }

    /// <summary>
    /// Wraps native type 0x839A8D8B, whose only field used here is the SaleSchedule at its start.
    /// </summary>
    [NativeStructInfo(Id = 0x839A8D8B)]
    public class Acquisition : EkaStruct, IUnknownStruct
    {
        internal Acquisition(IStructHolder holder) : base(holder, 0x839A8D8B) { }

        internal unsafe Acquisition(IStructHolder owner, void* pointer) : base(owner, pointer, 0x839A8D8B) { }

        protected unsafe Acquisition(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected Acquisition(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe bl.acquisition_offer.v2.product_cat.Acquisition* v()
        {
            return ((bl.acquisition_offer.v2.product_cat.Acquisition*)m_holder.GetValue());
        }

        public unsafe SaleSchedule SaleSchedule {
            get {
                bl.acquisition_offer.v2.product_cat.Acquisition* pthis = ((bl.acquisition_offer.v2.product_cat.Acquisition*)m_holder.GetValue());
                // The schedule lies at offset 0, so its wrapper is built over the same holder with
                // the acquisition's own pointer.
                SaleSchedule r = new SaleSchedule(m_holder, ((void*)pthis));
                GC.KeepAlive(this);
                return r;
            }
            set {
                // Reads the source struct from the value's holder and copies it into this struct's
                // memory; a null value throws NullReferenceException here, before any copy.
                void* tempsrc = (value.m_holder.GetValue());
                NativeHelpers.CopySaleSchedule(((bl.acquisition_offer.v2.product_cat.SaleSchedule*)m_holder.GetValue()), ((bl.acquisition_offer.v2.product_cat.SaleSchedule*)tempsrc));
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }

        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.Acquisition self = obj as NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.Acquisition;
            if (self == null) {
                return false;
            }
            SaleSchedule tempthis = SaleSchedule;
            bool r;
            SaleSchedule tempother = self.SaleSchedule;
            // The acquisitions are equal exactly when their schedules are, by SaleSchedule.Equals.
            r = (tempthis.Equals(tempother));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return r;
        }
    }

    /// <summary>
    /// Wraps native type 0xA7F85CB9: a 32-bit product code at offset 0 followed by a tier string at
    /// 0x04.
    /// </summary>
    [NativeStructInfo(Id = 0xA7F85CB9)]
    public class RegistryRecord : EkaStruct, IUnknownStruct
    {
        internal RegistryRecord(IStructHolder holder) : base(holder, 0xA7F85CB9) { }

        internal unsafe RegistryRecord(IStructHolder owner, void* pointer) : base(owner, pointer, 0xA7F85CB9) { }

        protected unsafe RegistryRecord(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected RegistryRecord(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe bl.acquisition_offer.v2.product_cat.RegistryRecord* v()
        {
            return ((bl.acquisition_offer.v2.product_cat.RegistryRecord*)m_holder.GetValue());
        }

        public unsafe uint ProductCode {
            get {
                // The native field is a signed int reinterpreted as uint: native -1 reads as
                // 4294967295, and the setter writes 4294967295 back as -1, so every uint value
                // round-trips unchanged.
                uint r = ((uint)(*(int*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
            set {
                *(int*)m_holder.GetValue() = ((int)value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }

        }
        public unsafe string Tier {
            get {
                // Copies the tier string at offset 0x04 into a new managed string.
                string r = new string(NativeHelpers.GetChars((eka.types.string_t*)((byte*)m_holder.GetValue() + 0x04)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }

        }

        /// <summary>
        /// Compares ProductCode first and reads Tier only when the codes match; Tier uses ordinal
        /// string equality, so tiers differing only in case make the records unequal.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.RegistryRecord self = obj as NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.RegistryRecord;
            if (self == null) {
                return false;
            }
            bool r = false;
            string tempTier;
            if ((ProductCode == self.ProductCode)) {
                tempTier = self.Tier;
                if ((Tier == tempTier)) {
                    r = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return r;
        }
    }

    /// <summary>
    /// Wraps native type 0xB43374B3, whose record vector sits at offset 0.
    /// </summary>
    [NativeStructInfo(Id = 0xB43374B3)]
    public class ProductRegistry : EkaStruct, IUnknownStruct
    {
        internal ProductRegistry(IStructHolder holder) : base(holder, 0xB43374B3) { }

        internal unsafe ProductRegistry(IStructHolder owner, void* pointer) : base(owner, pointer, 0xB43374B3) { }

        protected unsafe ProductRegistry(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected ProductRegistry(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe bl.acquisition_offer.v2.product_cat.ProductRegistry* v()
        {
            return ((bl.acquisition_offer.v2.product_cat.ProductRegistry*)m_holder.GetValue());
        }

        public unsafe IList<RegistryRecord> Records {
            get {
                // The vector is the registry's first field, so the struct pointer itself serves as
                // the field pointer.
                void* fieldPointer = m_holder.GetValue();
                ProductRegistryRecordVector r = new ProductRegistryRecordVector(new StructHolderFieldReference(m_holder, fieldPointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return r;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.ProductRegistry self = obj as NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.ProductRegistry;
            if (self == null) {
                return false;
            }
            bool r;
            IList<RegistryRecord> tempRecords;
            tempRecords = self.Records;
            // Equal when both registries hold equal records in the same order; two empty
            // registries are equal.
            r = Enumerable.SequenceEqual(Records, tempRecords);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return r;
        }
    }

    /// <summary>
    /// Wraps native type 0x5CFD2F4E: an Acquisition at offset 0 and a ProductRegistry at 0x40.
    /// </summary>
    [NativeStructInfo(Id = 0x5CFD2F4E)]
    public class ProductCatalog : EkaStruct, IUnknownStruct
    {
        internal ProductCatalog(IStructHolder holder) : base(holder, 0x5CFD2F4E) { }

        internal unsafe ProductCatalog(IStructHolder owner, void* pointer) : base(owner, pointer, 0x5CFD2F4E) { }

        protected unsafe ProductCatalog(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected ProductCatalog(IStructHolder holder, uint id) : base(holder, id) { }

        internal unsafe bl.acquisition_offer.v2.product_cat.ProductCatalog* v()
        {
            return ((bl.acquisition_offer.v2.product_cat.ProductCatalog*)m_holder.GetValue());
        }

        public unsafe Acquisition Acquisition {
            get {
                bl.acquisition_offer.v2.product_cat.ProductCatalog* pthis = ((bl.acquisition_offer.v2.product_cat.ProductCatalog*)m_holder.GetValue());
                // Built over this holder and pointer, so the acquisition's memory is the catalog's
                // first bytes.
                Acquisition r = new Acquisition(m_holder, ((void*)pthis));
                GC.KeepAlive(this);
                return r;
            }
            set {
                void* tempsrc = (value.m_holder.GetValue());
                // Copies through the SaleSchedule copier: the Acquisition begins with its
                // SaleSchedule at offset 0, so both pointers are treated as schedules.
                NativeHelpers.CopySaleSchedule(((bl.acquisition_offer.v2.product_cat.SaleSchedule*)m_holder.GetValue()), ((bl.acquisition_offer.v2.product_cat.SaleSchedule*)tempsrc));
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }

        }
        public unsafe ProductRegistry ProductRegistry {
            get {
                bl.acquisition_offer.v2.product_cat.ProductCatalog* pthis = ((bl.acquisition_offer.v2.product_cat.ProductCatalog*)m_holder.GetValue());
                // The registry wrapper points 0x40 bytes into the catalog's memory.
                ProductRegistry r = new ProductRegistry(m_holder, ((void*)((byte*)pthis + 0x40)));
                GC.KeepAlive(this);
                return r;
            }
            set {
                void* tempsrc = (value.m_holder.GetValue());
                // The registry's vector is at its offset 0, so the value's struct pointer is
                // passed as the source vector and this catalog's offset 0x40 as the destination.
                NativeHelpers.CopyRecords(((eka.types.vector_t*)((byte*)m_holder.GetValue() + 0x40)), ((eka.types.vector_t*)tempsrc));
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }

        }

        /// <summary>
        /// Compares the Acquisition first and reads the registries only when those match, so a
        /// schedule difference skips the record comparison.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.ProductCatalog self = obj as NorveVia.Platform.NativeInterop.Eka.Bl.AcquisitionOffer.V2.ProductCat.ProductCatalog;
            if (self == null) {
                return false;
            }
            Acquisition tempthis = Acquisition;
            bool r = false;
            ProductRegistry tempProductRegistry;
            Acquisition tempAcquisition = self.Acquisition;
            if (tempthis.Equals(tempAcquisition)) {
                ProductRegistry thisProductRegistry = ProductRegistry;
                tempProductRegistry = self.ProductRegistry;
                if (thisProductRegistry.Equals(tempProductRegistry)) {
                    r = true;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return r;
        }
    }
}
