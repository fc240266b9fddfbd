/*
 * Wraps a native result record whose only field, at the base address, is a list of
 * PremiumServicesContact records. The Contacts getter returns a new PremiumServicesContactList
 * tied to the holder on every call. Equals reduces to comparing the two contact lists in order.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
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
    /// PremiumServicesContactsResult.
    /// <para>Номер телефона контактного центра и URL чата с расширенной поддержкой {Technical support}Техническая поддержка по контракту (устарело с 21.21).</para>
    /// </summary>
    [NativeStructInfo(Id = 3014894312)]
    public class PremiumServicesContactsResult : EkaStruct, IUnknownStruct
    {
        
        /// <summary>
        /// The internal constructors fix this struct's type id. The protected ones accept one from
        /// a derived type.
        /// </summary>
        internal PremiumServicesContactsResult(IStructHolder holder) : 
                base(holder, 3014894312)
        {
        }
        
        internal unsafe PremiumServicesContactsResult(IStructHolder owner, void* pointer) : 
                base(owner, pointer, 3014894312)
        {
        }
        
        protected unsafe PremiumServicesContactsResult(IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id)
        {
        }
        
        protected PremiumServicesContactsResult(IStructHolder holder, uint id) : 
                base(holder, id)
        {
        }
        
        /// <summary>
        /// Returns the holder's address typed as the native result record.
        /// </summary>
        internal unsafe ucp.licensing.PremiumServicesContactsResult* v()
        {
            return ((ucp.licensing.PremiumServicesContactsResult*)(m_holder.GetValue()));
        }
        
        /// <summary>
        /// Получить Contacts.
        /// </summary>
        public unsafe IList<PremiumServicesContact> Contacts
        {
            get
            {
                // The list field starts at the record's base address.
                void* val_r = m_holder.GetValue();
                IList<PremiumServicesContact> retVal = new PremiumServicesContactList(new StructHolderFieldReference(m_holder, val_r));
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
            PremiumServicesContactsResult other = (obj as PremiumServicesContactsResult);
            if ((other == null))
            {
                return false;
            }
            bool retVal;
            IList<PremiumServicesContact> otherContacts = other.Contacts;
            // SequenceEqual uses the default comparer, which calls PremiumServicesContact.Equals
            // on each pair. Two results are equal only if they hold the same number of contacts
            // and each matches the one at the same position. Two empty lists count as equal.
            retVal = Contacts.SequenceEqual(otherContacts);
            // Keeps both objects reachable until the list comparison has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
