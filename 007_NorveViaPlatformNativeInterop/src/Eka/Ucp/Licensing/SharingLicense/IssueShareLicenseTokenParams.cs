/*
 * Wraps the native parameter record for issuing a share-license token, exposing a single read-only
 * GUID, ActivationLicenseId, at the base address. Equals compares that GUID alone, so two
 * parameter records match whenever their license ids match.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.SharingLicense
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
    /// IssueShareLicenseTokenParams.
    /// {1.9.319} Интерфейс для передачи параметров для выпуска токена приобретаемой лицензии.
    /// </summary>
    [NativeStructInfo(Id = 4290969824)]
    public class IssueShareLicenseTokenParams : EkaStruct, IUnknownStruct
    {
        
        /// <summary>
        /// The internal constructors fix this struct's type id. The protected ones let a derived
        /// type pass its own id.
        /// </summary>
        internal IssueShareLicenseTokenParams(IStructHolder holder) : 
                base(holder, 4290969824)
        {
        }
        
        internal unsafe IssueShareLicenseTokenParams(IStructHolder owner, void* pointer) : 
                base(owner, pointer, 4290969824)
        {
        }
        
        protected unsafe IssueShareLicenseTokenParams(IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id)
        {
        }
        
        protected IssueShareLicenseTokenParams(IStructHolder holder, uint id) : 
                base(holder, id)
        {
        }
        
        /// <summary>
        /// Returns the holder's address typed as the native parameter record.
        /// </summary>
        internal unsafe ucp.licensing.sharing_license.IssueShareLicenseTokenParams* v()
        {
            return ((ucp.licensing.sharing_license.IssueShareLicenseTokenParams*)(m_holder.GetValue()));
        }
        
        /// <summary>
        /// Получить ActivationLicenseId.
        /// {1.9.319.1} Лицензия, составляющая в паре с лицензией, которую выпускает сервер.
        /// </summary>
        public unsafe Guid ActivationLicenseId
        {
            get
            {
                // Converts the native guid_t at offset 0 through NativeModule.ToGuid on every get.
                // There is no setter, so this wrapper cannot change the id.
                Guid retVal = NativeModule.ToGuid(((eka.guid_t*)(m_holder.GetValue())));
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
            IssueShareLicenseTokenParams other = (obj as IssueShareLicenseTokenParams);
            if ((other == null))
            {
                return false;
            }
            bool retVal;
            Guid otherActivationLicenseId;
            // Guid equality compares all 16 bytes, so ids that differ in any single byte are
            // unequal.
            if ((ActivationLicenseId == (otherActivationLicenseId = other.ActivationLicenseId)))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // Keeps both objects reachable until the GUID reads are complete.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
