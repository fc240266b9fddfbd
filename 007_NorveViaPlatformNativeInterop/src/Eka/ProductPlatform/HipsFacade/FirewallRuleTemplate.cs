/*
 * Wraps a native HIPS firewall rule template. Name copies the record's leading character buffer
 * into a new managed string on each read. Two templates are equal when their names match and their
 * Specification members are equal by Equals.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using product_platform_hips_facade_FirewallRuleTemplate=product_platform.hips_facade.FirewallRuleTemplate;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade
{
    [NativeStructInfo(Id = 0x9C55F312u)]
    public partial class FirewallRuleTemplate : EkaStruct, IUnknownStruct
    {
        internal FirewallRuleTemplate(IStructHolder holder)
            :base(holder, 0x9C55F312u)
        {
        }

        /// <summary>
        /// Binds to an existing template at the pointer under this type's id.
        /// </summary>
        internal unsafe FirewallRuleTemplate(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0x9C55F312u)
        {
            ;
        }

        protected unsafe FirewallRuleTemplate(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        protected FirewallRuleTemplate(IStructHolder holder, uint id): base(holder, id)
        {
        }


        /// <summary>
        /// Reinterprets the pointer from GetNativeValue without checking the id.
        /// </summary>
        internal unsafe product_platform_hips_facade_FirewallRuleTemplate* ToNativePointer()
        {
            return (product_platform_hips_facade_FirewallRuleTemplate*)GetNativeValue();
        }
        public unsafe string Name {
            get {
                // The name buffer is at the start of the native value, so the pointer is cast
                // directly; the string is a copy.
                var retVal_ = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return retVal_;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var value_ = obj as FirewallRuleTemplate;
            if(value_ == null)
            {
                return false;
            }
            // Name is compared with ordinal string ==. If the names differ, Specification is not
            // read.
            var retVal_ = (Name == value_.Name &&
               Specification.Equals(value_.Specification));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal_;
        }
    }
}
