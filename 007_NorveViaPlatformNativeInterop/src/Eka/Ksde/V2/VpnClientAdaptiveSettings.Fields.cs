// The fields of the VPN adaptive settings record and of its per-site settings that their Equals compare and
// the VPN settings pages read and set. The native layouts give no offsets: they are inferred from the
// callers, each field after the one Equals reads before it, with the adaptive action record 40 bytes long
// (AdaptiveAction.Fields.cs: the region text of 32 bytes, two flags, the action at 36), a native text of 32
// bytes and a native vector of 32 bytes (VpnClientAdaptiveSettings: BanksAction 0, PaymentSystemsAction 40,
// SocialNetworksAction 80, OnlineShopAction 120, SiteSettings 160, SwitchRegionAction 192; SiteSettings:
// Site 0, Action 32). The real offsets are not known.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.V2
{
    public partial class VpnClientAdaptiveSettings
    {
        /// <summary>
        /// A new native record of this struct (the service settings manager builds its settings so).
        /// </summary>
        public VpnClientAdaptiveSettings()
            : this(NativePragueStruct.Create(1814552789u))
        {
        }

        public AdaptiveAction PaymentSystemsAction
        {
            get => GetAction(40);
            set => SetAction(40, value);
        }

        public AdaptiveAction SocialNetworksAction
        {
            get => GetAction(80);
            set => SetAction(80, value);
        }

        public AdaptiveAction OnlineShopAction
        {
            get => GetAction(120);
            set => SetAction(120, value);
        }

        public unsafe IList<SiteSettings> SiteSettings
        {
            get
            {
                IList<SiteSettings> result = new SiteSettingsList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 160));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ActionMode SwitchRegionAction
        {
            get
            {
                ActionMode result = (ActionMode)(*(uint*)((byte*)GetNativeValue() + 192));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 192) = (uint)value;
                GC.KeepAlive(this);
            }
        }

        private unsafe AdaptiveAction GetAction(int offset)
        {
            // The nested wrapper reads this record's memory, as BanksAction's does.
            AdaptiveAction result = new AdaptiveAction(m_holder, (byte*)GetNativeValue() + offset);
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void SetAction(int offset, AdaptiveAction value)
        {
            // The native assign copies the value's record into this one, so value keeps its own memory.
            void* nativeValue = value.NativeValue;
            Module1.AssignKsdeAdaptiveAction((ksde.AdaptiveAction*)((byte*)GetNativeValue() + offset), (ksde.AdaptiveAction*)nativeValue);
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class SiteSettings
    {
        /// <summary>
        /// A new native record of this struct (the VPN settings page adds new sites so).
        /// </summary>
        public SiteSettings()
            : this(NativePragueStruct.Create(2159144817u))
        {
        }

        public unsafe AdaptiveAction Action
        {
            get
            {
                AdaptiveAction result = new AdaptiveAction(m_holder, (byte*)GetNativeValue() + 32);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* nativeValue = value.NativeValue;
                Module1.AssignKsdeAdaptiveAction((ksde.AdaptiveAction*)((byte*)GetNativeValue() + 32), (ksde.AdaptiveAction*)nativeValue);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// List view over a native vector of VPN per-site SiteSettings items.
    /// </summary>
    internal class SiteSettingsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Ksde.SiteSettings>
    {
        public SiteSettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        public override NorveVia.Platform.NativeInterop.Eka.Ksde.SiteSettings this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Ksde.SiteSettings>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        public override void Add(NorveVia.Platform.NativeInterop.Eka.Ksde.SiteSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Ksde.SiteSettings item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}

/// <summary>
/// Native copy of a VPN adaptive action record into another (the destination first, the source second),
/// which the adaptive settings setters call, declared as the other native assign helpers of Module1 are:
/// the native product does the copy.
/// </summary>
internal partial class Module1
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void AssignKsdeAdaptiveAction(ksde.AdaptiveAction* p0, ksde.AdaptiveAction* p1);
}
