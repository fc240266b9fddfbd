using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using global::product_platform.ipm;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    /// <summary>
    /// C# proxy for eka::product_platform::ipm::RepeatableItem structure
    /// </summary>
    [NativeStructInfo(Id = 0xBA21871Bu)]
    public partial class RepeatableItem : CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// The derived native layout has to start with the CustomizableItem fields that the base
        /// proxy reads.
        /// </summary>
        internal unsafe global::product_platform.ipm.RepeatableItem* NativePointer()
        { return ((global::product_platform.ipm.RepeatableItem*) GetNativeValue()); }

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

            global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.RepeatableItem other = obj as global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.RepeatableItem;
            if (other == null)
            {
                return false;
            }

            // Repeat items need the base fields to match as well as the same period in hours and
            // the same maximum count.
            if (base.Equals(other) && RepeatPeriodInHours == other.RepeatPeriodInHours && MaxRepeatCount == other.MaxRepeatCount)
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            // Keeps both proxies reachable until all the fields have been read.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;

        }
    }

    /// <summary>
    /// C# proxy for eka::product_platform::ipm::MidTermUpgrade structure
    /// </summary>
    public partial class MidTermUpgrade : RepeatableItem, IUnknownStruct
    {
        /// <summary>
        /// The native pointer of the record; its fields and equality are in MidTermUpgrade.cs.
        /// </summary>
        internal unsafe global::product_platform.ipm.MidTermUpgrade* NativePointer()
        { return ((global::product_platform.ipm.MidTermUpgrade*) GetNativeValue()); }
    }
}
