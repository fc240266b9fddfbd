/*
 * Wraps a native struct of three consecutive 32-byte string fields: VendorName, ProductName and
 * ProductVersion. Instances either own their holder or point into another struct's holder, as the
 * report classes do when they expose it as ProductInformation. Only getters are offered, and each
 * returns a managed copy of the string. Equals compares the three strings and nothing else.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Pelnelix.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Pelnelix.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 841432183U)]
    public class MpmProductInformation : PelnelixStruct, IUnknownStruct
    {
        
        /// <summary>
        /// Wraps a holder of its own, tagged with the same Id that the NativeStructInfo attribute
        /// carries.
        /// </summary>
        internal MpmProductInformation(IStructHolder holder) : base(holder, 841432183U)
        {
        }
        
        /// <summary>
        /// Points into memory owned by another holder. Report classes pass their own holder and the
        /// address of their nested field.
        /// </summary>
        internal unsafe MpmProductInformation(IStructHolder owner, void* pointer) : base(owner, pointer, 841432183U)
        {
        }
        
        /// <summary>
        /// The protected overloads let a derived type pass its own Id instead of this one.
        /// </summary>
        protected unsafe MpmProductInformation(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected MpmProductInformation(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe product.subsystem.reporting.MpmProductInformation* v()
        {
            return (product.subsystem.reporting.MpmProductInformation*)this.m_holder.GetValue();
        }
        
        public unsafe string VendorName
        {
            get
            {
                product.subsystem.reporting.MpmProductInformation* ptr = (product.subsystem.reporting.MpmProductInformation*)this.m_holder.GetValue();
                // VendorName is at offset 0, so no offset is added. ProductName follows at 32 and
                // ProductVersion at 64, for 96 bytes in total.
                string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)ptr));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe string ProductName
        {
            get
            {
                product.subsystem.reporting.MpmProductInformation* ptr = (product.subsystem.reporting.MpmProductInformation*)this.m_holder.GetValue();
                string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe string ProductVersion
        {
            get
            {
                product.subsystem.reporting.MpmProductInformation* ptr = (product.subsystem.reporting.MpmProductInformation*)this.m_holder.GetValue();
                string result = new string(global::NorveVia.Platform.NativeInterop.Pelnelix.Primitives.quick_string((pelnelix.types.ed*)((byte*)ptr + 64)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // null or another type returns false.
            if (obj == null)
            {
                return false;
            }
            MpmProductInformation mpmProductInformation = obj as MpmProductInformation;
            if (mpmProductInformation == null)
            {
                return false;
            }
            bool result;
            // Unlike the report classes, this does not call base.Equals: two instances are equal
            // when all three strings match by content.
            if (this.VendorName == mpmProductInformation.VendorName && this.ProductName == mpmProductInformation.ProductName && this.ProductVersion == mpmProductInformation.ProductVersion)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
