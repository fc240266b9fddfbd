/*
 * Wraps a native result record with a pin code string at offset 0, a chat URL string at offset 32
 * and a list of PremiumServicesContact2 records starting at offset 64. Strings are rebuilt on each
 * get. The list is a new PremiumServicesContact2List bound to the holder through a field
 * reference. Equals checks the pin code, then the chat URL, then the contact list, so the list is
 * walked only when both strings already match.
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
    /// PremiumServicesContactsResult2.
    /// <para>Номера телефонов контактного центра, пин-код и URL чата с расширенной поддержкой {Technical support}Техническая поддержка по контракту.</para>
    /// </summary>
    [NativeStructInfo(Id = 3031918565)]
    public class PremiumServicesContactsResult2 : EkaStruct, IUnknownStruct
    {
        
        /// <summary>
        /// The internal constructors fix this struct's type id. The protected ones take the id from
        /// a derived type.
        /// </summary>
        internal PremiumServicesContactsResult2(IStructHolder holder) : 
                base(holder, 3031918565)
        {
        }
        
        internal unsafe PremiumServicesContactsResult2(IStructHolder owner, void* pointer) : 
                base(owner, pointer, 3031918565)
        {
        }
        
        protected unsafe PremiumServicesContactsResult2(IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id)
        {
        }
        
        protected PremiumServicesContactsResult2(IStructHolder holder, uint id) : 
                base(holder, id)
        {
        }
        
        /// <summary>
        /// Returns the holder's address typed as the native result record.
        /// </summary>
        internal unsafe ucp.licensing.PremiumServicesContactsResult2* v()
        {
            return ((ucp.licensing.PremiumServicesContactsResult2*)(m_holder.GetValue()));
        }
        
        /// <summary>
        /// Получить DaldarioSupportPinCode.
        /// </summary>
        public unsafe string DaldarioSupportPinCode
        {
            get
            {
                // The pin code is the first field, at the base address.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(m_holder.GetValue()))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить DaldarioSupportChatUrl.
        /// </summary>
        public unsafe string DaldarioSupportChatUrl
        {
            get
            {
                // Reads the chat URL string at offset 32, right after the pin code field.
                string retVal = new string(NativeModule.GetStringData(((eka.types.NativeString*)(((byte*)(m_holder.GetValue())) + 32))));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return retVal;
            }
        }
        
        /// <summary>
        /// Получить Contacts.
        /// </summary>
        public unsafe IList<PremiumServicesContact2> Contacts
        {
            get
            {
                // Advances the pointer to offset 64 before making the list view, so the field
                // reference points at the third field and not at the record start.
                void* val_r = ((void*)((((byte*)(m_holder.GetValue())) + 64)));
                IList<PremiumServicesContact2> retVal = new PremiumServicesContact2List(new StructHolderFieldReference(m_holder, val_r));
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
            PremiumServicesContactsResult2 other = (obj as PremiumServicesContactsResult2);
            if ((other == null))
            {
                return false;
            }
            bool retVal;
            IList<PremiumServicesContact2> otherContacts;
            string otherSupportPinCode;
            string otherSupportChatUrl;
            // Contacts compare element by element through PremiumServicesContact2.Equals. For
            // example, lists of one and two contacts are unequal even when their first contacts
            // match.
            if (((DaldarioSupportPinCode == (otherSupportPinCode = other.DaldarioSupportPinCode)) 
                        && (DaldarioSupportChatUrl == (otherSupportChatUrl = other.DaldarioSupportChatUrl))) 
                        && Contacts.SequenceEqual((otherContacts = other.Contacts)))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // Keeps both objects reachable until every read above has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return retVal;
        }
    }
}
