using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using global::ipm;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// C# proxy for eka::ipm::SupportChatLinkSettings structure
    /// </summary>
    [NativeStructInfo(Id = 0x36A72AC1u)]
    public partial class SupportChatLinkSettings : global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// The pointer is cast to the derived native layout, which has to begin with the
        /// CustomizableItem fields that the base reads.
        /// </summary>
        internal unsafe global::ipm.SupportChatLinkSettings* NativePointer()
        { return ((global::ipm.SupportChatLinkSettings*) GetNativeValue()); }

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

            global::NorveVia.Platform.NativeInterop.Eka.Ipm.SupportChatLinkSettings other = obj as global::NorveVia.Platform.NativeInterop.Eka.Ipm.SupportChatLinkSettings;
            if (other == null)
            {
                return false;
            }

            // The base check compares the shared CustomizableItem fields first, then the chat-link
            // fields are compared.
            if (base.Equals(other) && Title == other.Title && Description == other.Description && ChatUri == other.ChatUri && DisableSupportChatLink == other.DisableSupportChatLink)
            {
                     result = true;
            }
            else
            {
                     result = false;
            }

            // Keeps both operands alive until the base and derived comparisons are finished.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;

        }
    }
}
