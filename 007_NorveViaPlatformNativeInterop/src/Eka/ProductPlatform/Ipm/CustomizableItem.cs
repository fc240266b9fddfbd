using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using global::NativeLayouts;
using global::product_platform.ipm;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    /// <summary>
    /// C# proxy for eka::product_platform::ipm::CustomizableItem structure
    /// </summary>
    [NativeStructInfo(Id = 0x3C729D58u)]
    public partial class CustomizableItem : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Derived items pass their own ids through the protected constructors so the base keeps
        /// the most derived type.
        /// </summary>
        internal CustomizableItem(IStructHolder holder) : base(holder, 0x3C729D58u) {}
        internal unsafe CustomizableItem(IStructHolder owner, void* pointer) : base(owner, pointer, 0x3C729D58u) {}
        
        protected unsafe CustomizableItem(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}
        protected CustomizableItem(IStructHolder holder, uint id) : base(holder, id) {}
        protected CustomizableItem() {}

        internal unsafe global::product_platform.ipm.CustomizableItem* NativePointer()
        { return ((global::product_platform.ipm.CustomizableItem*) GetNativeValue()); }

        /// <summary>
        /// Proxy for "content_id" refer to native developer documentation
        /// </summary>
        public unsafe string ContentId
        {
            get
            {
                // ContentId is copied from a native text buffer on every read.
                string text = new string(Module1.ReadNativeText((global::NativeLayouts.types.NativeTextBuffer*)GetNativeValue()));
                System.GC.KeepAlive(this);
                return text;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// True if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem;
            if (other == null)
            {
                return false;
            }

            // Items are equal when the content id and the disable flag both match; derived types
            // add their own fields on top of this.
            if (ContentId == other.ContentId && DisableShowContent == other.DisableShowContent)
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            // Keeps both proxies alive while their native fields are read for the comparison.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;

        }
    }
}
