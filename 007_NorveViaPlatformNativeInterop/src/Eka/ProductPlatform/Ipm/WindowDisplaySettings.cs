/*
 * Wraps native window display settings made up of a show mode, an auto-close flag and an
 * auto-close time in seconds, defined elsewhere in the partial class. It provides constructors, a
 * typed pointer and value equality over those three members. MessageBoxSettings calls that
 * equality for its nested settings.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [NativeStructInfo(Id = 2517357696u)]
    public partial class WindowDisplaySettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The holder-only constructor tags the wrapper with this type's id; the owner-and-pointer
        /// form also binds a given native address.
        /// </summary>
        internal WindowDisplaySettings(IStructHolder holder)
            : base(holder, 2517357696u)
        {
        }
        internal unsafe WindowDisplaySettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2517357696u)
        {
        }
        protected unsafe WindowDisplaySettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected WindowDisplaySettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// Returns the base's native address typed as the display-settings layout.
        /// </summary>
        internal unsafe product_platform.ipm.WindowDisplaySettings* NativeWindowDisplaySettingsPointer()
        {
            return (product_platform.ipm.WindowDisplaySettings*)GetNativeValue();
        }
        /// <summary>
        /// Rejects null and non-matching types. Otherwise equality depends only on the three
        /// members.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            WindowDisplaySettings windowDisplaySettings = obj as WindowDisplaySettings;
            if (windowDisplaySettings == null)
            {
                return false;
            }
            bool result;
            // The checks run in order and stop at the first difference. With AutoClose equal but
            // AutoCloseTimeInSec 5 against 10, the result is false.
            if (ShowMode == windowDisplaySettings.ShowMode && AutoClose == windowDisplaySettings.AutoClose && AutoCloseTimeInSec == windowDisplaySettings.AutoCloseTimeInSec)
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
