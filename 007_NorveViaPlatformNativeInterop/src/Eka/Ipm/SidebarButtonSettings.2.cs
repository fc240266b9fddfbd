using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using global::ipm;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// C# proxy for eka::ipm::SidebarButtonSettings structure
    /// </summary>
    [NativeStructInfo(Id = 2718787216u)]
    public partial class SidebarButtonSettings : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// The pointer is cast to the sidebar layout, which must start with the CustomizableItem
        /// fields.
        /// </summary>
        internal unsafe global::ipm.SidebarButtonSettings* NativePointer()
        { return ((global::ipm.SidebarButtonSettings*) GetNativeValue()); }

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

            global::NorveVia.Platform.NativeInterop.Eka.Ipm.SidebarButtonSettings other = obj as global::NorveVia.Platform.NativeInterop.Eka.Ipm.SidebarButtonSettings;
            if (other == null)
            {
                return false;
            }

            // The base fields must match first, then every button field must match, the
            // application page included.
            if (base.Equals(other) && Name == other.Name && Description == other.Description && IconUri == other.IconUri && ButtonUri == other.ButtonUri && ApplicationPage == other.ApplicationPage)
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            // Keeps both operands alive while their native strings are copied for the comparison.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;

        }
    }
}
