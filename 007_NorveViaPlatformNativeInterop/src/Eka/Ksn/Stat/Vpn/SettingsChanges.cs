using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
using System.Linq;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
{
    [NativeStructInfo(Id = 199009996u)]
    public partial class SettingsChanges : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal SettingsChanges(IStructHolder holder) : base(holder, (uint)199009996)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe SettingsChanges(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)199009996)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe SettingsChanges(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected SettingsChanges(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <inheritdoc />
        [return: MarshalAs(UnmanagedType.U1)]
        override public bool Equals(object? obj)
        {
            // A null argument is never equal.
            if (obj == null)
            {
              return false;
            }
            // Only another SettingsChanges or a subclass can compare equal.
            if (!(obj is SettingsChanges other))
            {
              return false;
            }
            // The three action lists are compared with SequenceEqual, which checks order and
            // length and relies on each element's field-by-field Equals. Reordering or duplicating
            // an entry makes the result unequal.
            bool result = true
                && (ReconnectionModification == other.ReconnectionModification)
                && (UrlActions.SequenceEqual(other.UrlActions))
                && (WiFiActions.SequenceEqual(other.WiFiActions))
                && (VulnerableWifiNotification == other.VulnerableWifiNotification)
                && (AdaptiveActions.SequenceEqual(other.AdaptiveActions))
                ;
            // This keeps both wrappers alive while the nested element wrappers read native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksn.stat.vpn.SettingsChanges* GetNativePointer()
        {
            // The pointer is tied to the lifetime of the holder.
            return (ksn.stat.vpn.SettingsChanges*)GetNativeValue();
        }
#endregion Common
    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
#pragma warning restore 1591
#nullable restore
