/*
 * Wraps native product-catalog structures so managed code reads and writes them in place. Each
 * class extends EkaStruct and reaches its native memory through m_holder.GetValue(), reading or
 * writing fields at fixed byte offsets. A nested structure comes back as a new wrapper that shares
 * the same holder and points inside the parent, and a vector field comes back as a VecWrapper
 * built on a StructHolderFieldReference to that field. Setters for nested structures copy through
 * native assign functions, and Equals compares field by field, recursing into nested structures
 * and sequences. GC.KeepAlive calls hold each wrapper reachable until its native access ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Garratra.AcquisitionOffer.V2.ProductCat
{
    using Product = NorveVia.Platform.NativeInterop.Eka.Ksde.AcquisitionOffer.V2.ProductCat.Product;
    /// <summary>
    /// [Eng]SaleSchedule
    /// </summary>
    /// <native>
    /// garratra/acquisition-offer/v2/product-cat/sale_schedule.h
    /// </native>
    [NativeStructInfo(Id = 0xfa5b658a)]
    public class SaleSchedule : EkaStruct, IUnknownStruct
    {
        #region constructors
        /// <summary>
        /// Wraps the structure owned by holder; the id passed down equals the NativeStructInfo Id
        /// on the class.
        /// </summary>
        internal SaleSchedule(IStructHolder holder)
            : base(holder, 0xfa5b658a)
        {
        }

        /// <summary>
        /// Wraps memory at pointer inside a structure kept by owner; parent getters use this form
        /// so the child shares the parent's holder.
        /// </summary>
        internal unsafe SaleSchedule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0xfa5b658a)
        {
        }

        /// <summary>
        /// Protected forms let a derived class pass its own id in place of this class's.
        /// </summary>
        protected unsafe SaleSchedule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected SaleSchedule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        #endregion

        /// <summary>
        /// Typed raw pointer for internal callers; it is not tied to this wrapper's lifetime, so
        /// callers must keep the wrapper alive while they use it.
        /// </summary>
        internal unsafe garratra.acquisition_offer.v2.product_cat.SaleSchedule* v()
        {
            return (garratra.acquisition_offer.v2.product_cat.SaleSchedule*)m_holder.GetValue();
        }

        /// <summary>
        /// [Eng]Getter for the field DateFrom
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/sale_schedule.h <c>  garratra::acquisition_offer::v2::product_cat::SaleSchedule::date_from </c>
        /// </native>
        public unsafe DateTime DateFrom
        {
            get
            {
                Native.datetime_t tmp;
                // Reads the typed field, then converts the native datetime_t to DateTime through
                // Native.datetime_t2DateTime.
                garratra.acquisition_offer.v2.product_cat.SaleSchedule* obj = (garratra.acquisition_offer.v2.product_cat.SaleSchedule*)m_holder.GetValue();
                tmp = obj->DateFrom;
                var value = Native.datetime_t2DateTime(tmp);
                // Keeps the wrapper reachable until after the native read, so its holder cannot be
                // collected while the pointer is in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return value;
            }
        }


        /// <summary>
        /// [Eng]Getter for the field DateTo
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/sale_schedule.h <c>  garratra::acquisition_offer::v2::product_cat::SaleSchedule::date_to </c>
        /// </native>
        public unsafe DateTime DateTo
        {
            get
            {
                Native.datetime_t tmp;
                garratra.acquisition_offer.v2.product_cat.SaleSchedule* obj = (garratra.acquisition_offer.v2.product_cat.SaleSchedule*)m_holder.GetValue();
                // Same path as DateFrom, reading the DateTo field instead.
                tmp = obj->DateTo;
                var value = Native.datetime_t2DateTime(tmp);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return value;
            }
        }


        /// <summary>
        /// [Eng]Getter for the field Estore
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/sale_schedule.h <c>  garratra::acquisition_offer::v2::product_cat::SaleSchedule::estore </c>
        /// </native>
        public unsafe string Estore
        {
            get
            {
                // Estore starts 16 bytes into the structure; because .NET strings are immutable,
                // later native changes do not alter the returned string.
                var value = Native.cestr2string((byte*)m_holder.GetValue() + 16);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// [Eng]Getter for the field Products
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/sale_schedule.h <c>  garratra::acquisition_offer::v2::product_cat::SaleSchedule::products </c>
        /// </native>
        public unsafe IList<Product> Products
        {
            get
            {
                // Products lies 48 bytes in. No elements are copied here; the VecWrapper receives
                // the holder and the field pointer.
                void* fieldPointer = ((byte*)m_holder.GetValue() + 48);
                var list = new VecWrapper<Product, Details.Eka.Garratra.AcquisitionOffer.V2.ProductCat.Product>(new StructHolderFieldReference(m_holder, fieldPointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return list;

            }
        }

        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/sale_schedule.h<c>  garratra::acquisition_offer::v2::product_cat::SaleSchedule::operator == </c>
        /// </native>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null, or an object that is not a SaleSchedule, compares unequal.
            if (obj == null)
            {
                return false;
            }

            var field = obj as SaleSchedule;
            if (field == null)
            {
                return false;
            }

            // Dates and store name are compared with ==, the string comparison being ordinal; the
            // product lists use SequenceEqual, which needs equal length and pairwise Equals in
            // order, so two empty lists are equal.
            var _result = DateFrom == field.DateFrom 
                    && DateTo == field.DateTo 
                    && Estore == field.Estore 
                    && Products.SequenceEqual(field.Products);

            // Keeps both wrappers alive until all their native reads are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return _result;
        }
    }


    /// <summary>
    /// [Eng]Acquisition
    /// </summary>
    /// <native>
    /// garratra/acquisition-offer/v2/product-cat/acquisition.h
    /// </native>
    [NativeStructInfo(Id = 0x0492490e)]
    public partial class Acquisition : EkaStruct, IUnknownStruct
    {
        #region constructors
        internal Acquisition(IStructHolder holder)
            : base(holder, 0x0492490e)
        {
        }

        internal unsafe Acquisition(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x0492490e)
        {
        }

        protected unsafe Acquisition(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Acquisition(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        #endregion

        internal unsafe garratra.acquisition_offer.v2.product_cat.Acquisition* v()
        {
            return (garratra.acquisition_offer.v2.product_cat.Acquisition*)m_holder.GetValue();
        }

        /// <summary>
        /// [Eng]Getter for the field SaleSchedule
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/acquisition.h <c>  garratra::acquisition_offer::v2::product_cat::Acquisition::sale_schedule </c>
        /// </native>
        public unsafe SaleSchedule SaleSchedule
        {
            get
            {
                // SaleSchedule sits at offset 0 of Acquisition, so the parent pointer itself
                // serves as the child's address.
                var obj = (garratra.acquisition_offer.v2.product_cat.Acquisition*)m_holder.GetValue();
                // The child shares m_holder, so field writes through the returned SaleSchedule
                // change this Acquisition; every read builds a new wrapper object.
                var dependentObject = new SaleSchedule(m_holder, obj);
                GC.KeepAlive(this);
                return dependentObject;
            }
            set
            {
                
                // The source pointer comes from value's holder; a null value throws
                // NullReferenceException here, before anything is written.
                void* valueFieldInnerObject = value.m_holder.GetValue();

                // Passes destination and source pointers to the native assign function; the
                // destination is this structure's own address, where SaleSchedule starts.
                Native.CefStructBase_garratra__acquisition_offer__v2__product_cat__SaleSchedule__assign(
                    (garratra.acquisition_offer.v2.product_cat.SaleSchedule*)m_holder.GetValue(), 
                    (garratra.acquisition_offer.v2.product_cat.SaleSchedule*)valueFieldInnerObject);

                // Keeps this object and value alive until the native assign call returns.
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/acquisition.h<c>  garratra::acquisition_offer::v2::product_cat::Acquisition::operator == </c>
        /// </native>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var field = obj as Acquisition;
            if (field == null)
            {
                return false;
            }

            // The nested schedule is compared with its own Equals, which walks its dates, store
            // name and products.
            var _result = SaleSchedule.Equals(field.SaleSchedule) && SaleItemsPriority == field.SaleItemsPriority;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return _result;
        }
    }


    /// <summary>
    /// [Eng]Term
    /// </summary>
    /// <native>
    /// garratra/acquisition-offer/v2/product-cat/term.h
    /// </native>
    [NativeStructInfo(Id = 0x220be398)]
    public partial class Term : EkaStruct, IUnknownStruct
    {
        #region constructors
        internal Term(IStructHolder holder)
            : base(holder, 0x220be398)
        {
        }

        internal unsafe Term(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x220be398)
        {
        }

        protected unsafe Term(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Term(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        #endregion

        internal unsafe garratra.acquisition_offer.v2.product_cat.Term* v()
        {
            return (garratra.acquisition_offer.v2.product_cat.Term*)m_holder.GetValue();
        }

        /// <summary>
        /// [Eng]Getter for the field Duration
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/term.h <c>  garratra::acquisition_offer::v2::product_cat::Term::duration </c>
        /// </native>
        public unsafe uint Duration
        {
            get
            {
                // Duration is the 32-bit value 4 bytes into Term, read as Int32 and returned as
                // uint.
                int value = (*(Int32*)((byte*)m_holder.GetValue() + 4));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                // The cast keeps the bits: in the default unchecked context a stored -1 comes back
                // as 4294967295.
                return (UInt32)value;
            }
            set
            {
                (*(Int32*)((byte*)m_holder.GetValue() + 4)) = (Int32)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// [Eng]Getter for the field Weight
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/term.h <c>  garratra::acquisition_offer::v2::product_cat::Term::weight </c>
        /// </native>
        public unsafe uint Weight
        {
            get
            {
                // Weight follows at offset 8, with the same signed-to-unsigned round trip.
                int value = (*(Int32*)((byte*)m_holder.GetValue() + 8));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (UInt32)value;
            }
            set
            {
                (*(Int32*)((byte*)m_holder.GetValue() + 8)) = (Int32)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/term.h<c>  garratra::acquisition_offer::v2::product_cat::Term::operator == </c>
        /// </native>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var field = obj as Term;
            if (field == null)
            {
                return false;
            }

            // Equality is field by field, not by address, so two wrappers over different memory
            // can compare equal.
            var _result = Type == field.Type && Duration == field.Duration && Weight == field.Weight;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return _result;
        }
    }


    /// <summary>
    /// [Eng]Quantity
    /// </summary>
    /// <native>
    /// garratra/acquisition-offer/v2/product-cat/quantity.h
    /// </native>
    [NativeStructInfo(Id = 0xe88dcac0)]
    public class Quantity : EkaStruct, IUnknownStruct
    {
        #region constructors
        internal Quantity(IStructHolder holder)
            : base(holder, 0xe88dcac0)
        {
        }

        internal unsafe Quantity(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0xe88dcac0)
        {
        }

        protected unsafe Quantity(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Quantity(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        #endregion

        internal unsafe garratra.acquisition_offer.v2.product_cat.Quantity* v()
        {
            return (garratra.acquisition_offer.v2.product_cat.Quantity*)m_holder.GetValue();
        }

        /// <summary>
        /// [Eng]Getter for the field Count
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/quantity.h <c>  garratra::acquisition_offer::v2::product_cat::Quantity::count </c>
        /// </native>
        public unsafe uint Count
        {
            get
            {
                // Count is the first 32 bits of the structure, at offset 0.
                int value = (*(Int32*)(m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (UInt32)value;
            }
            set
            {
                (*(Int32*)(m_holder.GetValue())) = (Int32)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// [Eng]Getter for the field Weight
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/quantity.h <c>  garratra::acquisition_offer::v2::product_cat::Quantity::weight </c>
        /// </native>
        public unsafe uint Weight
        {
            get
            {
                // Weight is at offset 4 here, while Term keeps its Weight at 8; each class follows
                // its own native layout.
                int value = (*(Int32*)((byte*)m_holder.GetValue() + 4));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (UInt32)value;
            }
            set
            {
                (*(Int32*)((byte*)m_holder.GetValue() + 4)) = (Int32)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/quantity.h<c>  garratra::acquisition_offer::v2::product_cat::Quantity::operator == </c>
        /// </native>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var field = obj as Quantity;
            if (field == null)
            {
                return false;
            }

            // Equal only when both Count and Weight match.
            var _result = Count == field.Count && Weight == field.Weight;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return _result;
        }
    }


    /// <summary>
    /// [Eng]RegistryRecord
    /// </summary>
    /// <native>
    /// garratra/acquisition-offer/v2/product-cat/registry_record.h
    /// </native>
    [NativeStructInfo(Id = 0xe14b1f2d)]
    public class RegistryRecord : EkaStruct, IUnknownStruct
    {
        #region constructors
        internal RegistryRecord(IStructHolder holder)
            : base(holder, 0xe14b1f2d)
        {
        }

        internal unsafe RegistryRecord(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0xe14b1f2d)
        {
        }

        protected unsafe RegistryRecord(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RegistryRecord(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        #endregion

        internal unsafe garratra.acquisition_offer.v2.product_cat.RegistryRecord* v()
        {
            return (garratra.acquisition_offer.v2.product_cat.RegistryRecord*)m_holder.GetValue();
        }

        /// <summary>
        /// [Eng]Getter for the field ProductCode
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/registry_record.h <c>  garratra::acquisition_offer::v2::product_cat::RegistryRecord::product_code </c>
        /// </native>
        public unsafe uint ProductCode
        {
            get
            {
                // ProductCode is at offset 0, with the same Int32-to-uint cast as the other
                // counters.
                int value = (*(Int32*)(m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (UInt32)value;
            }
            set
            {
                (*(Int32*)(m_holder.GetValue())) = (Int32)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// [Eng]Getter for the field Tier
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/registry_record.h <c>  garratra::acquisition_offer::v2::product_cat::RegistryRecord::tier </c>
        /// </native>
        public unsafe string Tier
        {
            get
            {
                // Tier starts at offset 4 and is returned as an immutable managed string.
                var value = Native.cestr2string((byte*)m_holder.GetValue() + 4);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// [Eng]Getter for the field Terms
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/registry_record.h <c>  garratra::acquisition_offer::v2::product_cat::RegistryRecord::terms </c>
        /// </native>
        public unsafe IList<Term> Terms
        {
            get
            {
                // Terms lies 36 bytes in; the VecWrapper gets the holder and the field pointer,
                // not copied elements.
                void* fieldPointer = ((byte*)m_holder.GetValue() + 36);
                var list = new VecWrapper<Term, Details.Eka.Garratra.AcquisitionOffer.V2.ProductCat.Term>(new StructHolderFieldReference(m_holder, fieldPointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return list;

            }
        }

        /// <summary>
        /// [Eng]Getter for the field Quantities
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/registry_record.h <c>  garratra::acquisition_offer::v2::product_cat::RegistryRecord::quantities </c>
        /// </native>
        public unsafe IList<Quantity> Quantities
        {
            get
            {
                // Quantities is wrapped the same way from offset 52.
                void* fieldPointer = ((byte*)m_holder.GetValue() + 52);
                var list = new VecWrapper<Quantity, Details.Eka.Garratra.AcquisitionOffer.V2.ProductCat.Quantity>(new StructHolderFieldReference(m_holder, fieldPointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return list;

            }
        }

        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/registry_record.h<c>  garratra::acquisition_offer::v2::product_cat::RegistryRecord::operator == </c>
        /// </native>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var field = obj as RegistryRecord;
            if (field == null)
            {
                return false;
            }

            // && stops at the first mismatch, so the list comparisons, which read element by
            // element, run only when code and tier already match.
            var _result = ProductCode == field.ProductCode && Tier == field.Tier && Terms.SequenceEqual(field.Terms) && Quantities.SequenceEqual(field.Quantities);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return _result;
        }
    }


    /// <summary>
    /// [Eng]ProductRegistry
    /// </summary>
    /// <native>
    /// garratra/acquisition-offer/v2/product-cat/product_registry.h
    /// </native>
    [NativeStructInfo(Id = 0x431790ad)]
    public class ProductRegistry : EkaStruct, IUnknownStruct
    {
        #region constructors
        internal ProductRegistry(IStructHolder holder)
            : base(holder, 0x431790ad)
        {
        }

        internal unsafe ProductRegistry(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x431790ad)
        {
        }

        protected unsafe ProductRegistry(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ProductRegistry(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        #endregion

        internal unsafe garratra.acquisition_offer.v2.product_cat.ProductRegistry* v()
        {
            return (garratra.acquisition_offer.v2.product_cat.ProductRegistry*)m_holder.GetValue();
        }

        /// <summary>
        /// [Eng]Getter for the field Records
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/product_registry.h <c>  garratra::acquisition_offer::v2::product_cat::ProductRegistry::records </c>
        /// </native>
        public unsafe IList<RegistryRecord> Records
        {
            get
            {
                // Records is the first field, so the field pointer equals the structure's own
                // address.
                void* fieldPointer = (m_holder.GetValue());
                var list = new VecWrapper<RegistryRecord, Details.Eka.Garratra.AcquisitionOffer.V2.ProductCat.RegistryRecord>(new StructHolderFieldReference(m_holder, fieldPointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return list;

            }
        }

        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/product_registry.h<c>  garratra::acquisition_offer::v2::product_cat::ProductRegistry::operator == </c>
        /// </native>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var field = obj as ProductRegistry;
            if (field == null)
            {
                return false;
            }

            // Equal only when both record lists have the same length and each pair, in order,
            // passes RegistryRecord.Equals.
            var _result = Records.SequenceEqual(field.Records);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return _result;
        }
    }


    /// <summary>
    /// [Eng]ProductCatalog
    /// </summary>
    /// <native>
    /// garratra/acquisition-offer/v2/product-cat/product_catalog.h
    /// </native>
    [NativeStructInfo(Id = 0x1a4e6cda)]
    public class ProductCatalog : EkaStruct, IUnknownStruct
    {
        #region constructors
        internal ProductCatalog(IStructHolder holder)
            : base(holder, 0x1a4e6cda)
        {
        }

        internal unsafe ProductCatalog(IStructHolder owner, void* pointer)
            : base(owner, pointer, 0x1a4e6cda)
        {
        }

        protected unsafe ProductCatalog(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ProductCatalog(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        #endregion

        internal unsafe garratra.acquisition_offer.v2.product_cat.ProductCatalog* v()
        {
            return (garratra.acquisition_offer.v2.product_cat.ProductCatalog*)m_holder.GetValue();
        }

        /// <summary>
        /// [Eng]Getter for the field Acquisition
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/product_catalog.h <c>  garratra::acquisition_offer::v2::product_cat::ProductCatalog::acquisition </c>
        /// </native>
        public unsafe Acquisition Acquisition
        {
            get
            {
                // Acquisition is at offset 0 of ProductCatalog, so the catalog pointer is the
                // child's address; this property has no setter.
                var obj = (garratra.acquisition_offer.v2.product_cat.ProductCatalog*)m_holder.GetValue();
                var dependentObject = new Acquisition(m_holder, obj);
                GC.KeepAlive(this);
                return dependentObject;
            }
        }

        /// <summary>
        /// [Eng]Getter for the field ProductRegistry
        /// </summary>
        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/product_catalog.h <c>  garratra::acquisition_offer::v2::product_cat::ProductCatalog::product_registry </c>
        /// </native>
        public unsafe ProductRegistry ProductRegistry
        {
            get
            {
                var obj = (garratra.acquisition_offer.v2.product_cat.ProductCatalog*)m_holder.GetValue();
                // ProductRegistry begins 72 bytes into the catalog, and the child wrapper shares
                // m_holder.
                var dependentObject = new ProductRegistry(m_holder, ((byte*)obj + 72));
                GC.KeepAlive(this);
                return dependentObject;
            }
            set
            {
                
                // The source address comes from value's holder; a null value throws before the
                // native call.
                void* valueFieldInnerObject = value.m_holder.GetValue();

                // The destination is the same address, 72 bytes in, that the getter wraps.
                Native.CefStructBase_garratra__acquisition_offer__v2__product_cat__ProductRegistry__assign(
                    (garratra.acquisition_offer.v2.product_cat.ProductRegistry*)((byte*)m_holder.GetValue() + 72), 
                    (garratra.acquisition_offer.v2.product_cat.ProductRegistry*)valueFieldInnerObject);

                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <native>
        /// garratra/acquisition-offer/v2/product-cat/product_catalog.h<c>  garratra::acquisition_offer::v2::product_cat::ProductCatalog::operator == </c>
        /// </native>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var field = obj as ProductCatalog;
            if (field == null)
            {
                return false;
            }

            // Compares the nested Acquisition first, then the registry, each through its own
            // Equals; every call builds fresh child wrappers on both sides.
            var _result = Acquisition.Equals(field.Acquisition) && ProductRegistry.Equals(field.ProductRegistry);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return _result;
        }
    }
}
