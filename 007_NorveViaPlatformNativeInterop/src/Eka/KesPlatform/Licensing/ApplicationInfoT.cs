/*
 * Wraps a native kes_platform.licensing.application_info_t so managed code can read its text,
 * version, date, id and release flag and reach its five embedded lists. Scalars are read and
 * written straight through the pointer from m_holder.GetValue(), strings and the date are copied
 * out through Module1 helpers, and each list property builds an IList over the field's address
 * tied to m_holder. Equals walks every property, comparing lists element by element, and
 * GC.KeepAlive after each access keeps the wrapper alive until native memory is no longer touched.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [NativeStructInfo(Id = 2612208948U)]
    public partial class ApplicationInfoT : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id to the NativeStructInfo value; the protected ones
        /// let a derived type supply its own.
        /// </summary>
        internal ApplicationInfoT(IStructHolder holder) : base(holder, 2612208948U)
        {
        }
        internal unsafe ApplicationInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 2612208948U)
        {
        }
        protected unsafe ApplicationInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected ApplicationInfoT(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        /// <summary>
        /// Returns the held pointer as the native struct type for interop callers; it is valid only
        /// while this wrapper and its holder are alive.
        /// </summary>
        internal unsafe kes_platform.licensing.application_info_t* v()
        {
            return (kes_platform.licensing.application_info_t*)m_holder.GetValue();
        }
        public unsafe string Description
        {
            get
            {
                // new string copies the characters from the pointer Module1.aavj yields for the
                // field, so later native changes don't show in the returned string; Description,
                // Name and Ver have no setters.
                string result = new string(Module1.aavj(&((kes_platform.licensing.application_info_t*)m_holder.GetValue())->description));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe uint AppInfoVer
        {
            get
            {
                // The field is a native int exposed as uint; in the default unchecked context a
                // stored -1 reads back as 4294967295, and the setter maps that value back to -1.
                // Id behaves the same way.
                int result = ((kes_platform.licensing.application_info_t*)m_holder.GetValue())->app_info_ver;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                ((kes_platform.licensing.application_info_t*)m_holder.GetValue())->app_info_ver = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe DateTime AppInfoDate
        {
            get
            {
                datetime_t app_info_date = ((kes_platform.licensing.application_info_t*)m_holder.GetValue())->app_info_date;
                DateTime result = Module1.piw(app_info_date);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe uint Id
        {
            get
            {
                int result = ((kes_platform.licensing.application_info_t*)m_holder.GetValue())->id;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                ((kes_platform.licensing.application_info_t*)m_holder.GetValue())->id = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe string Name
        {
            get
            {
                string result = new string(Module1.aavj(&((kes_platform.licensing.application_info_t*)m_holder.GetValue())->name));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe string Ver
        {
            get
            {
                string result = new string(Module1.aavj(&((kes_platform.licensing.application_info_t*)m_holder.GetValue())->ver));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe int IsRelease
        {
            get
            {
                int is_release = ((kes_platform.licensing.application_info_t*)m_holder.GetValue())->is_release;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return is_release;
            }
            set
            {
                ((kes_platform.licensing.application_info_t*)m_holder.GetValue())->is_release = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe IList<ComponentInfoT> CompList
        {
            get
            {
                // Takes the address of comp_list inside the struct, not a copy of it, and pairs it
                // with m_holder in a StructHolderFieldReference before handing it to sz; the other
                // list properties follow the same pattern with their own field and list type.
                void* value = (void*)(&((kes_platform.licensing.application_info_t*)m_holder.GetValue())->comp_list);
                sz result = new sz(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe IList<AppComponentInfoT> AppList
        {
            get
            {
                void* value = (void*)(&((kes_platform.licensing.application_info_t*)m_holder.GetValue())->app_list);
                ta result = new ta(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe IList<ProductInfoT> ProductList
        {
            get
            {
                void* value = (void*)(&((kes_platform.licensing.application_info_t*)m_holder.GetValue())->product_list);
                tb result = new tb(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe IList<PubKeyInfoT> GUIDList
        {
            get
            {
                void* value = (void*)(&((kes_platform.licensing.application_info_t*)m_holder.GetValue())->guid_list);
                tc result = new tc(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe IList<AppCompatInfoT> AppCompatList
        {
            get
            {
                void* value = (void*)(&((kes_platform.licensing.application_info_t*)m_holder.GetValue())->app_compat_list);
                td result = new td(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ApplicationInfoT applicationInfoT = obj as ApplicationInfoT;
            if (applicationInfoT == null)
            {
                return false;
            }
            // Scalars and strings use ==, with strings compared by value, and each list pair uses
            // SequenceEqual, which needs equal counts and element-wise Equals in order; && stops
            // at the first mismatch, so the properties after it, including the lists, are then not
            // read.
            bool result = Description == applicationInfoT.Description && AppInfoVer == applicationInfoT.AppInfoVer && AppInfoDate == applicationInfoT.AppInfoDate && InfoType == applicationInfoT.InfoType && Id == applicationInfoT.Id && Name == applicationInfoT.Name && Ver == applicationInfoT.Ver && IsRelease == applicationInfoT.IsRelease && CompList.SequenceEqual(applicationInfoT.CompList) && AppList.SequenceEqual(applicationInfoT.AppList) && ProductList.SequenceEqual(applicationInfoT.ProductList) && GUIDList.SequenceEqual(applicationInfoT.GUIDList) && AppCompatList.SequenceEqual(applicationInfoT.AppCompatList);
            GC.KeepAlive(this);
            // Keeps obj reachable until every one of its properties has been read.
            GC.KeepAlive(obj);
            return result;
        }
    }
}
