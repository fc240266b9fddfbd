/*
 * Wraps native message-box settings: a content URI, size, product and nested window display
 * settings. ContentUri is read from a native character buffer at the start of the struct, and the
 * other members come from elsewhere in the partial class. Equals compares all five.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [NativeStructInfo(Id = 638662465u)]
    public partial class MessageBoxSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Each constructor forwards this type's id, or a caller-supplied one, to the EkaStruct
        /// base.
        /// </summary>
        internal MessageBoxSettings(IStructHolder holder)
            : base(holder, 638662465u)
        {
        }
        internal unsafe MessageBoxSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 638662465u)
        {
        }
        protected unsafe MessageBoxSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected MessageBoxSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// Exposes the native settings layout directly, over the same memory ContentUri reads.
        /// </summary>
        internal unsafe product_platform.ipm.MessageBoxSettings* NativeMessageBoxSettingsPointer()
        {
            return (product_platform.ipm.MessageBoxSettings*)GetNativeValue();
        }
        /// <summary>
        /// There is no setter, so this wrapper can only read the URI, not change it.
        /// </summary>
        public unsafe string ContentUri
        {
            get
            {
                // Module1.ReadNativeChars is given the buffer at offset zero, and `new string`
                // builds a fresh managed string on every get. Later changes to the native buffer
                // therefore don't affect a string already returned.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }
        /// <summary>
        /// Null or another type gives false; otherwise the five members are compared in order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MessageBoxSettings messageBoxSettings = obj as MessageBoxSettings;
            if (messageBoxSettings == null)
            {
                return false;
            }
            bool result;
            // The `&&` stops at the first mismatch, so WindowDisplaySettings.Equals runs only when
            // the URI, width, height and product all agree.
            if (ContentUri == messageBoxSettings.ContentUri && Width == messageBoxSettings.Width && Height == messageBoxSettings.Height && Product == messageBoxSettings.Product && WindowDisplaySettings.Equals(messageBoxSettings.WindowDisplaySettings))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
