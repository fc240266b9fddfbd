/*
 * Wraps a native kes_platform.licensing.license_necessity_t holding two eka.guid_t values and
 * exposes each as a read-only System.Guid through Module1.uci. Equals compares both GUIDs.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    /// <summary>
    /// The id in the attribute is the same one the internal constructors pass to EkaStruct.
    /// </summary>
    [NativeStructInfo(Id = 1620204762U)]
    public class LicenseNecessityT : EkaStruct, IUnknownStruct
    {
        internal LicenseNecessityT(IStructHolder holder) : base(holder, 1620204762U)
        {
        }
        internal unsafe LicenseNecessityT(IStructHolder owner, void* pointer) : base(owner, pointer, 1620204762U)
        {
        }
        protected unsafe LicenseNecessityT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected LicenseNecessityT(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe kes_platform.licensing.license_necessity_t* v()
        {
            return (kes_platform.licensing.license_necessity_t*)m_holder.GetValue();
        }
        public unsafe Guid ActiveLicenseNeeded
        {
            get
            {
                // Casts the struct's base address to eka.guid_t*, so this reads its first member
                // rather than a named field; ReserveLicenseNeeded takes the address of
                // reserve_license_needed instead.
                Guid result = Module1.uci((eka.guid_t*)m_holder.GetValue());
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        public unsafe Guid ReserveLicenseNeeded
        {
            get
            {
                Guid result = Module1.uci(&((kes_platform.licensing.license_necessity_t*)m_holder.GetValue())->reserve_license_needed);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LicenseNecessityT licenseNecessityT = obj as LicenseNecessityT;
            if (licenseNecessityT == null)
            {
                return false;
            }
            // Guid == compares all 16 bytes, so wrappers over different native blocks are equal
            // when both GUID pairs match; the KeepAlive calls below hold both wrappers until the
            // reads finish.
            bool result = ActiveLicenseNeeded == licenseNecessityT.ActiveLicenseNeeded && ReserveLicenseNeeded == licenseNecessityT.ReserveLicenseNeeded;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
