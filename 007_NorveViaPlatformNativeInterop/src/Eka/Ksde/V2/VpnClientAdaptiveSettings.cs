using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System.Runtime.InteropServices;
using System.Linq;

#nullable enable
#pragma warning disable 1591

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.V2
{
    [NativeStructInfo(Id = 1814552789u)]
    public partial class VpnClientAdaptiveSettings : EkaStruct, IUnknownStruct
    {

#region Common

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal VpnClientAdaptiveSettings(IStructHolder holder) : base(holder, (uint)1814552789)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe VpnClientAdaptiveSettings(IStructHolder owner, void* pointer) : base(owner, pointer, (uint)1814552789)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected unsafe VpnClientAdaptiveSettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// This constructor is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        protected VpnClientAdaptiveSettings(IStructHolder holder, uint id) : base(holder, id)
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
            // Only another VpnClientAdaptiveSettings or a subclass can compare equal.
            if (!(obj is VpnClientAdaptiveSettings other))
            {
              return false;
            }
            // The nested actions use their own field-by-field Equals. SiteSettings uses
            // SequenceEqual, so both lists must match in length and order: the same items in a
            // different order compare unequal.
            bool result = true
                && (BanksAction.Equals(other.BanksAction))
                && (PaymentSystemsAction.Equals(other.PaymentSystemsAction))
                && (SocialNetworksAction.Equals(other.SocialNetworksAction))
                && (OnlineShopAction.Equals(other.OnlineShopAction))
                && (SiteSettings.SequenceEqual(other.SiteSettings))
                && (SwitchRegionAction == other.SwitchRegionAction)
                ;
            // This keeps both wrappers alive while the nested wrappers and sequences created above
            // read native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        /// <summary>
        /// This method is provided for internal use only.
        /// It can be removed/changed/replaced in a future minor version release.
        /// Do not rely on its existence because it could be removed at any moment.
        /// </summary>
        internal unsafe ksde.v2.VpnClientAdaptiveSettings* GetNativePointer()
        {
            // The pointer is valid only while the holder keeps the native struct alive.
            return (ksde.v2.VpnClientAdaptiveSettings*)GetNativeValue();
        }
#endregion Common

#region Properties

        /// <summary>
        /// Получить BanksAction.
        /// </summary>
        public unsafe AdaptiveAction BanksAction
        {
            get
            {
                // The nested wrapper is built from a pointer into this struct's memory, so it
                // reads the same native data rather than a copy.
                var _structPtr = (ksde.v2.VpnClientAdaptiveSettings*)GetNativeValue();
                // Passing m_holder makes the nested wrapper share this wrapper's owner, which
                // keeps the native memory alive for as long as either wrapper is in use.
                var _result = new AdaptiveAction(m_holder, _structPtr);
                // This keeps this wrapper alive until the nested wrapper has been constructed.
                GC.KeepAlive(this);
                return _result;
            }
            set => SetAction(0, value);
        }

#endregion Properties

    }
} // namespace NorveVia.Platform.NativeInterop.Eka.Ksde.V2
#pragma warning restore 1591
#nullable restore
