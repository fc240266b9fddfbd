/*
 * Managed views over two nested native settings structs. Settings holds a flag at offset 4, a
 * MessageTemplateSettings at 8 and a WebControlSettings at 168. WebControlSettings in turn holds
 * three vectors at 0, 16 and 32, each exposed as an IList wrapper built over the same holder.
 * Nested structs are returned as wrappers over interior addresses and assigned through
 * NativeModule Assign helpers. Equals walks the whole tree through nested Equals and
 * SequenceEqual.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Async;
namespace NorveVia.Platform.NativeInterop
{
namespace Eka.TrafficProcessing.ProductFeatures.Wc
{
    [NativeStructInfo(Id = 2012919959)]
    public partial class WebControlSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// There are two constructor forms: from a holder alone, or from an owner holder plus an
        /// address. Settings.WebControlSettings uses the second form, passing its own holder and
        /// the address 168 bytes into Settings.
        /// </summary>
        internal WebControlSettings(IStructHolder holder)
            : base(holder, 2012919959)
        {
        }

        internal unsafe WebControlSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2012919959)
        {
        }

        /// <summary>
        /// The protected forms take an explicit id for derived types. The internal ones pass this
        /// type's attribute id.
        /// </summary>
        protected unsafe WebControlSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WebControlSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe traffic_processing.product_features.wc.WebControlSettings* v()
        {
            return (traffic_processing.product_features.wc.WebControlSettings*)(((global::System.IntPtr)base.m_holder.GetValue()));
        }

        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.UrlCategory> UrlCategories
        {
            get
            {
                // UrlCategories sits at offset 0, so its address equals the struct's own pointer.
                // Schedules and Rules follow at 16 and 32, 16 bytes apart.
                void* _ptr = base.m_holder.GetValue();
                // Each get creates a new UrlCategoryVector around a StructHolderFieldReference
                // that pairs m_holder with the field's address. No elements are read here.
                NorveVia.Platform.NativeInterop.Details.UrlCategoryVector _vector = new NorveVia.Platform.NativeInterop.Details.UrlCategoryVector(new StructHolderFieldReference(base.m_holder, _ptr));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _vector;
            }
        }

        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.Schedule> Schedules
        {
            get
            {
                // Schedules starts 16 bytes after UrlCategories, and with Rules at 32, each vector
                // field spans 16 bytes.
                void* _ptr = ((void*)((global::System.IntPtr)base.m_holder.GetValue() + 16));
                NorveVia.Platform.NativeInterop.Details.ScheduleVector _vector = new NorveVia.Platform.NativeInterop.Details.ScheduleVector(new StructHolderFieldReference(base.m_holder, _ptr));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _vector;
            }
        }

        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.Rule> Rules
        {
            get
            {
                void* _ptr = ((void*)((global::System.IntPtr)base.m_holder.GetValue() + 32));
                NorveVia.Platform.NativeInterop.Details.RuleVector _vector = new NorveVia.Platform.NativeInterop.Details.RuleVector(new StructHolderFieldReference(base.m_holder, _ptr));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _vector;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (((object)obj) == null)
            {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.WebControlSettings other = (obj as global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.WebControlSettings);
            if (((object)other) == null)
            {
                return false;
            }
            bool _result = false;
            // Lists are compared with SequenceEqual, which checks the count and then each pair in
            // order using the element type's default equality. The same categories in a different
            // order therefore make the settings unequal.
            if (((global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.UrlCategory>)UrlCategories).SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.UrlCategory>(other.UrlCategories))
            {
                if (((global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.Schedule>)Schedules).SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.Schedule>(other.Schedules))
                {
                    if (((global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.Rule>)Rules).SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.Rule>(other.Rules)==true)
                    {
                        // DefaultAction is compared last, only after all three lists have matched.
                        // There is no base.Equals call, so equality depends only on these four
                        // members.
                        if (this.DefaultAction==other.DefaultAction)
                        {
                            _result = true;
                        }
                    }
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return _result;
        }
    }

    [NativeStructInfo(Id = 1278704992)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        internal Settings(IStructHolder holder)
            : base(holder, 1278704992)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1278704992)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe traffic_processing.product_features.wc.Settings* v()
        {
            return (traffic_processing.product_features.wc.Settings*)(((global::System.IntPtr)base.m_holder.GetValue()));
        }

        public unsafe bool EnableWebSessionMonitorLogging
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte at offset 4 reads as true. The setter writes value straight
                // through a bool pointer to the same byte, with no NativeModule helper as
                // AsTrigger uses.
                bool _ptr = (*((byte*)((global::System.IntPtr)base.m_holder.GetValue() + 4))) != 0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return _ptr;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                (*((bool*)((global::System.IntPtr)base.m_holder.GetValue() + 4)))=value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.MessageTemplateSettings MessageTemplateSettings
        {
            get
            {
                traffic_processing.product_features.wc.Settings* _this = ((traffic_processing.product_features.wc.Settings*)(base.m_holder.GetValue()));

                // Returns a new MessageTemplateSettings built over this holder and the address 8
                // bytes in, rather than over a separate holder.
                NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.MessageTemplateSettings wrapper_result = new NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.MessageTemplateSettings(base.m_holder, ((void*)((global::System.IntPtr)_this + 8)));
                System.GC.KeepAlive(this);
                return wrapper_result;
            }
            set
            {
                // value.m_holder is dereferenced without a null check, so assigning null throws
                // before the copy. Otherwise, NativeModule.AssignMessageTemplateSettings receives
                // the destination at offset 8 and the source pointer.
                void* _arg_0_ptr = value.m_holder.GetValue();

                NativeModule.AssignMessageTemplateSettings(((traffic_processing.product_features.wc.MessageTemplateSettings*)(((global::System.IntPtr)base.m_holder.GetValue() + 8))), ((traffic_processing.product_features.wc.MessageTemplateSettings*)_arg_0_ptr));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.WebControlSettings WebControlSettings
        {
            get
            {
                traffic_processing.product_features.wc.Settings* _this = ((traffic_processing.product_features.wc.Settings*)(base.m_holder.GetValue()));

                // WebControlSettings is embedded at offset 168, after the MessageTemplateSettings
                // that starts at 8. It is built with the owner-plus-pointer constructor.
                NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.WebControlSettings wrapper_result = new NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.WebControlSettings(base.m_holder, ((void*)((global::System.IntPtr)_this + 168)));
                System.GC.KeepAlive(this);
                return wrapper_result;
            }
            set
            {
                void* _arg_0_ptr = value.m_holder.GetValue();

                // Assignment goes through NativeModule.AssignWebControlSettings with the
                // destination at offset 168, which leaves copying the nested vectors to that
                // helper.
                NativeModule.AssignWebControlSettings(((traffic_processing.product_features.wc.WebControlSettings*)(((global::System.IntPtr)base.m_holder.GetValue() + 168))), ((traffic_processing.product_features.wc.WebControlSettings*)_arg_0_ptr));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (((object)obj) == null)
            {
                return false;
            }
            NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.Settings other = (obj as global::NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.Settings);
            if (((object)other) == null)
            {
                return false;
            }
            bool _result = false;
            // Starts with MonitoringMode and the flag, then hands off to the nested Equals for
            // MessageTemplateSettings and WebControlSettings; the latter's check walks all three
            // lists. No base.Equals is involved.
            if (this.MonitoringMode==other.MonitoringMode)
            {
                if (this.EnableWebSessionMonitorLogging==other.EnableWebSessionMonitorLogging)
                {
                    // The nested properties return fresh wrappers on each get, so this check and
                    // the next call Equals on a new wrapper from each side.
                    if (this.MessageTemplateSettings.Equals((object)other.MessageTemplateSettings)==true)
                    {
                        if (this.WebControlSettings.Equals((object)other.WebControlSettings)==true)
                        {
                            _result = true;
                        }
                    }
                }
            }
            // Both objects stay reachable until the nested comparisons, which read native memory
            // through their holders, have returned.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return _result;
        }
    }

}
}
