/*
 * Describes a news item as a RepeatableItem backed by native memory, and gives internal code its
 * typed native address. Equality first applies RepeatableItem's own comparison and then checks the
 * item's eight descriptive fields.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using nativeIpm = product_platform.ipm;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    /// <summary>Common news-item description</summary>
    [NativeStructInfo(Id = 2495177365)]
    public partial class GenericNewsItem : RepeatableItem, IUnknownStruct
    {
        /// <summary>
        /// Reinterprets the native value as the product_platform.ipm struct for internal interop.
        /// </summary>
        internal unsafe nativeIpm.GenericNewsItem* NativePointer()
        {
            return (nativeIpm.GenericNewsItem*)GetNativeValue();
        }

        // [-V1001]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as GenericNewsItem;
            if (it == null)
            {
                return false;
            }
            // base.Equals(it) runs first, so the RepeatableItem comparison must succeed before any
            // of the eight news fields are read; all eight use == and stop at the first mismatch.
            var result = (
                base.Equals(it) && 
                this.Severity == it.Severity && 
                this.Title == it.Title && 
                this.Announcement == it.Announcement && 
                this.Description == it.Description && 
                this.ContentUri == it.ContentUri && 
                this.CreationDate == it.CreationDate && 
                this.AutoOpen == it.AutoOpen && 
                this.IsMarkedAsRead == it.IsMarkedAsRead
            );
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }
}
