/*
 * Wraps the native request record for the contact query, which carries one string,
 * ActivationLicenseId, at the start of the record. Unlike the result types, it has a public
 * constructor that creates its own native record, and its property has a setter. Callers can
 * therefore build and fill a request themselves. Equals compares that one string.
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
    /// PremiumServicesContactsRequestParams.
    /// {1.9.299} Интерфейс для передачи параметров запроса {1.9.298}PremiumServicesContactsResult.
    /// </summary>
    [NativeStructInfo(Id = 2128235654)]
    public class PremiumServicesContactsRequestParams : EkaStruct, IUnknownStruct
    {
        
        /// <summary>
        /// A new native record, as the contacts request callers fill it with an initializer.
        /// </summary>
        public PremiumServicesContactsRequestParams() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(2128235654u))
        {
        }
        
        /// <summary>
        /// The internal constructors wrap an existing holder or pointer. The public constructor
        /// chains to this one with a freshly created holder for the same type id.
        /// </summary>
        internal PremiumServicesContactsRequestParams(IStructHolder holder) : 
                base(holder, 2128235654)
        {
        }
        
        internal unsafe PremiumServicesContactsRequestParams(IStructHolder owner, void* pointer) : 
                base(owner, pointer, 2128235654)
        {
        }
        
        protected unsafe PremiumServicesContactsRequestParams(IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id)
        {
        }
        
        protected PremiumServicesContactsRequestParams(IStructHolder holder, uint id) : 
                base(holder, id)
        {
        }
        
        /// <summary>
        /// Returns the holder's address typed as the native request record.
        /// </summary>
        internal unsafe ucp.licensing.PremiumServicesContactsRequestParams* v()
        {
            return ((ucp.licensing.PremiumServicesContactsRequestParams*)(m_holder.GetValue()));
        }
        
        /// <summary>
        /// Получить ActivationLicenseId.
        /// {1.9.299.1} Лицензия, для обращения в поддержку которой запрашиваются номера поддержки {1.9.298} и пин-код {1.3.301}.
        /// </summary>
        public unsafe string ActivationLicenseId
        {
            get
            {
                // Reads the string at offset 0, the same place the setter writes to.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(m_holder.GetValue()))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                // Writes through m_holder.SetString at offset 0, so a value set here is what the
                // getter reads back.
                m_holder.SetString(value, 0, 32);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            PremiumServicesContactsRequestParams other = (obj as PremiumServicesContactsRequestParams);
            if ((other == null))
            {
                return false;
            }
            bool retVal;
            string otherActivationLicenseId;
            // The comparison is ordinal, so two requests for the same license id are equal even
            // when they wrap different native records.
            if ((ActivationLicenseId == (otherActivationLicenseId = other.ActivationLicenseId)))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // Keeps both objects reachable until the reads above are done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
