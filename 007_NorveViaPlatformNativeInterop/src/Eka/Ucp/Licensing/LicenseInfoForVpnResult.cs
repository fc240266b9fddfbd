/*
 * Wraps a native result record and exposes an optional LicenseObjectInfo stored at byte offset 4
 * of the holder's memory. The getter first asks NativeModule whether the native option is empty.
 * It converts the contained value only when one is present, producing None or Some. Equals
 * compares LicenseState first and then the optional info, so two results match only when both
 * agree.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    using System;
    using System.Runtime.InteropServices;
    using System.Xml.Serialization;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka;
    using NorveVia.UI.Framework.Eka.Basic;
    using NorveVia.UI.Framework.Eka.BasicExtensions;
    using NorveVia.UI.Framework.Eka.NativeStructs;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Eka.Primitive;
    using NorveVia.UI.Framework.Eka.Primitive.Converters;
    
    /// <summary>
    /// LicenseInfoForVpnResult.
    /// </summary>
    [NativeStructInfo(Id = 3554467617)]
    public partial class LicenseInfoForVpnResult : EkaStruct, IUnknownStruct
    {
        
        /// <summary>
        /// The internal constructors fix the type id to this struct's id. The protected ones take
        /// the id from a derived type.
        /// </summary>
        internal LicenseInfoForVpnResult(IStructHolder holder) : 
                base(holder, 3554467617)
        {
        }
        
        internal unsafe LicenseInfoForVpnResult(IStructHolder owner, void* pointer) : 
                base(owner, pointer, 3554467617)
        {
        }
        
        protected unsafe LicenseInfoForVpnResult(IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id)
        {
        }
        
        protected LicenseInfoForVpnResult(IStructHolder holder, uint id) : 
                base(holder, id)
        {
        }
        
        /// <summary>
        /// Returns the holder's address typed as the native record, the same address the property
        /// offsets are measured from.
        /// </summary>
        internal unsafe ucp.licensing.LicenseInfoForVpnResult* v()
        {
            return ((ucp.licensing.LicenseInfoForVpnResult*)(m_holder.GetValue()));
        }
        
        /// <summary>
        /// Получить LicenseObjectInfo.
        /// </summary>
        public unsafe Option<LicenseObjectInfo> LicenseObjectInfo
        {
            get
            {
                Option<LicenseObjectInfo> retVal;
                // The option field starts at byte offset 4. NativeModule.IsNone decides the
                // branch, so GetSomeValue is reached only when a value is present.
                if (NativeModule.IsNone(((eka.LicenseObjectInfoOption*)(((byte*)(m_holder.GetValue())) + 4))))
                {
                    retVal = NorveVia.UI.Framework.Eka.Optional.Option.None<LicenseObjectInfo>();
                }
                else
                {
                    // Recomputes the pointer from m_holder, extracts the value and converts it
                    // through NativeModule.ToLicenseObjectInfo before wrapping it in Some.
                    retVal = NorveVia.UI.Framework.Eka.Optional.Option.Some<LicenseObjectInfo>(NativeModule.ToLicenseObjectInfo(NativeModule.GetSomeValue(((eka.LicenseObjectInfoOption*)(((byte*)(m_holder.GetValue())) + 4)))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            LicenseInfoForVpnResult other = (obj as LicenseInfoForVpnResult);
            if ((other == null))
            {
                return false;
            }
            bool retVal;
            Option<LicenseObjectInfo> otherLicenseObjectInfo;
            // Because && short-circuits, LicenseObjectInfo on other is read and compared only
            // after the two LicenseState values have matched.
            if (((LicenseState == other.LicenseState) 
                        && this.LicenseObjectInfo.Equals((otherLicenseObjectInfo = other.LicenseObjectInfo))))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // Keeps both objects reachable until the property reads above are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
