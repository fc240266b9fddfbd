using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    [NativeStructInfo(Id = 981953284u)]
    public partial class NetworkWeakSettingsData : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id given to the base selects the native weak-network settings struct type.
        /// </summary>
        internal NetworkWeakSettingsData(IStructHolder holder)
            : base(holder, 981953284u)
        {
        }
        /// <summary>
        /// Wraps memory owned by another holder, which must outlive this wrapper.
        /// </summary>
        internal unsafe NetworkWeakSettingsData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 981953284u)
        {
        }
        protected unsafe NetworkWeakSettingsData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected NetworkWeakSettingsData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.notification_center.NetworkWeakSettingsData* GetNetworkWeakSettingsDataPointer()
        {
            return (bl.notification_center.NetworkWeakSettingsData*)GetNativeValue();
        }
        public unsafe string Ssid
        {
            get
            {
                // Copies the SSID out of native memory; the returned string keeps no link to the
                // struct.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                NetworkWeakSettingsData other = obj as NetworkWeakSettingsData;
                if (other == null)
                {
                    result = false;
                }
                else if ((Ssid == other.Ssid) && (AdapterId == other.AdapterId) && (DiscoveryDate == other.DiscoveryDate) && (SecurityFlaw == other.SecurityFlaw) && (TotalUnignored == other.TotalUnignored) && (HashedNetworkId == other.HashedNetworkId))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            // Keeps both wrappers alive while the six native field reads run.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
