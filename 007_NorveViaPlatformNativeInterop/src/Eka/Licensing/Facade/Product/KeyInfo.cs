/*
 * Exposes a native licensing key-information struct to managed code through a wrapper whose
 * properties read and write fixed byte offsets in the memory returned by m_holder.GetValue().
 * Integer fields are read as 32-bit ints and cast to uint, and flags are read as single bytes.
 * Dates go through MarshallingHelper.ConvertToDateTime2, GUIDs through
 * marshallers.guid_from_native, and text is copied out into new managed strings. Nested structs
 * and lists are handed to new wrapper objects built over the same holder and an address inside
 * this struct, and the struct setters copy native data in with structure.assign. Every accessor
 * fetches the base address again and ends with GC.KeepAlive, and Equals compares two instances
 * field by field through these same getters.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product
{
    [NativeStructInfo(Id = 2177246632u)]
    public partial class KeyInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Binds to the struct in holder and tags it with the same numeric Id as the
        /// NativeStructInfo attribute on the class. The protected pair of constructors below take
        /// the id as a parameter, so a derived type can pass its own.
        /// </summary>
        internal KeyInfo(IStructHolder holder) : base(holder, 2177246632u)
        {
        }

        /// <summary>
        /// Takes an owning holder plus a raw address. This is the same shape this file uses when it
        /// wraps a nested struct at an offset inside its own memory, as the SubscriptionInfo and
        /// SaasInfo getters do.
        /// </summary>
        internal unsafe KeyInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2177246632u)
        {
        }

        /// <summary>
        /// Protected form of the pointer constructor; the id argument is passed to the base
        /// unchanged in place of the fixed Id.
        /// </summary>
        protected unsafe KeyInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Protected holder-only form; it matches the first constructor except that the caller
        /// supplies the id.
        /// </summary>
        protected KeyInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's base address typed as the native KeyInfo struct. The property
        /// getters mostly do their own cast or offset arithmetic on GetValue() and don't call this.
        /// </summary>
        internal unsafe licensing.facade.product.KeyInfo* v()
        {
            return (licensing.facade.product.KeyInfo*)m_holder.GetValue();
        }

        public unsafe LicenseId Id
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // The license id sits at offset 0, so the wrapper gets the struct's own base
                // address with no offset added. A new LicenseId wrapper is built on every read.
                LicenseId result = new LicenseId(m_holder, (void*)v);
                // Keeps this wrapper reachable until its raw pointer has been used, so it can't be
                // collected while its native memory is being read. Every accessor below ends the
                // same way.
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint LifeSpan
        {
            get
            {
                // The four bytes at offset 68 are read as a signed int and reinterpreted as uint
                // on return. In the default unchecked context the bits are kept, so a stored -1
                // comes back as 4294967295.
                int result = *((int*)((nint)m_holder.GetValue() + 68));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            // Writes straight into native memory at 68. A uint above int.MaxValue, such as
            // 3000000000, keeps its bit pattern through the int cast and reads back as 3000000000.
            set
            {
                *((int*)((nint)m_holder.GetValue() + 68)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe DateTime ExpirationDate
        {
            get
            {
                // Copies the raw datetime_t out of offset 72 before converting it. This wrapper
                // offers no setter for it.
                datetime_t dateTime = *((datetime_t*)((nint)m_holder.GetValue() + 72));
                // ConvertToDateTime2 turns the native value into a System.DateTime. CreateDate and
                // ExpirationDateTimeUTC use the same helper, so all three dates follow one
                // conversion rule.
                DateTime result = MarshallingHelper.ConvertToDateTime2(dateTime);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint LicenseCount
        {
            get
            {
                // Offset 80 follows the eight-byte datetime_t that starts at 72; the int-to-uint
                // read is the same as for LifeSpan.
                int result = *((int*)((nint)m_holder.GetValue() + 80));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 80)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string ProductName
        {
            get
            {
                // The text field at 84 is turned into a new managed string, so the result is a
                // snapshot taken at the time of the read. String fields in this struct sit 32
                // bytes apart: this one starts at 84, and AppId follows at 116. None of the string
                // properties here has a setter.
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 84)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint AppId
        {
            get
            {
                // AppId, ProductId and ProductCode are consecutive four-byte fields at 116, 120
                // and 124.
                int result = *((int*)((nint)m_holder.GetValue() + 116));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 116)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint ProductId
        {
            get
            {
                int result = *((int*)((nint)m_holder.GetValue() + 120));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 120)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint ProductCode
        {
            get
            {
                int result = *((int*)((nint)m_holder.GetValue() + 124));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 124)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string ProductVersion
        {
            get
            {
                // ProductVersion runs from 128 to 160, where the licensed-object list begins.
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 128)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<LicensedObject> LicensedObjectList
        {
            get
            {
                // This list field starts at 160 and the next one at 176, so each native list field
                // here takes 16 bytes. The later lists at 1156, 1172, 1216 and 1532 keep the same
                // spacing.
                void* pointer = (void*)((nint)m_holder.GetValue() + 160);
                // The collection gets a StructHolderFieldReference built from the holder and the
                // field's address, not any elements. A new collection object is created on every
                // get, so two reads return different wrapper instances.
                LicensedObjectCollection collection = new LicensedObjectCollection(new StructHolderFieldReference(m_holder, pointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return collection;
            }
        }

        public unsafe IList<ComponentFunctionality> ComponentFunctionalityList
        {
            get
            {
                void* pointer = (void*)((nint)m_holder.GetValue() + 176);
                ComponentFunctionalityCollection collection = new ComponentFunctionalityCollection(new StructHolderFieldReference(m_holder, pointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                // Returned as IList<ComponentFunctionality>; as with the list above, each get
                // yields a new wrapper.
                return collection;
            }
        }

        public unsafe DateTime CreateDate
        {
            get
            {
                // CreateDate sits at 192, right after the 16-byte component list field at 176.
                datetime_t dateTime = *((datetime_t*)((nint)m_holder.GetValue() + 192));
                DateTime result = MarshallingHelper.ConvertToDateTime2(dateTime);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string LicenseInfo
        {
            get
            {
                // LicenseInfo, SupportInfo and CustomerInfo are three 32-byte string fields at
                // 200, 232 and 264, ending at 296 where SubscriptionInfo starts.
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 200)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string SupportInfo
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 232)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string CustomerInfo
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 264)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe SubscriptionInfo SubscriptionInfo
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // The getter wraps the subscription data at offset 296 using this struct's holder.
                SubscriptionInfo result = new SubscriptionInfo(m_holder, (void*)((nint)v + 296));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // A null value throws NullReferenceException here, before anything is written.
                void* value2 = value.m_holder.GetValue();
                // The setter copies the native contents of value into offset 296 through
                // structure.assign. It does not rebind any wrapper to value's memory.
                structure.assign((licensing.facade.product.SubscriptionInfo*)((nint)m_holder.GetValue() + 296), (licensing.facade.product.SubscriptionInfo*)value2);
                GC.KeepAlive(this);
                // Keeps the source wrapper alive as well, until assign has finished reading its
                // memory.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe KeyAdditionalInfo AdditionalInfo
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // AdditionalInfo lies at 352, 56 bytes after SubscriptionInfo. Its setter follows
                // the same assign-and-keep-alive pattern.
                KeyAdditionalInfo result = new KeyAdditionalInfo(m_holder, (void*)((nint)v + 352));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                structure.assign((licensing.facade.product.KeyAdditionalInfo*)((nint)m_holder.GetValue() + 352), (licensing.facade.product.KeyAdditionalInfo*)value2);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint KeyVersion
        {
            get
            {
                // KeyVersion at 404 is the last four bytes before the ActivationCode string at
                // 408.
                int result = *((int*)((nint)m_holder.GetValue() + 404));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 404)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string ActivationCode
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 408)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Description
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 440)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool HasSupport
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a native value of 2 also yields true. The
                // setter writes a C# bool, which stores 1 or 0.
                bool result = *((byte*)((nint)m_holder.GetValue() + 472)) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            // Writes one byte at 472 and leaves the neighbouring IsUpgrade byte at 473 untouched.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((nint)m_holder.GetValue() + 472)) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsUpgrade
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // IsUpgrade is the byte right after HasSupport. PlPos follows at 476.
                bool result = *((byte*)((nint)m_holder.GetValue() + 473)) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((nint)m_holder.GetValue() + 473)) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint PlPos
        {
            get
            {
                int result = *((int*)((nint)m_holder.GetValue() + 476));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 476)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string PlPosName
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 480)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string CompanyName
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 512)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string RequestGuid
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 544)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string ParentGuid
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 576)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint MarketSector
        {
            get
            {
                // MarketSector, SalesChannel and PartnerId are consecutive ints at 608, 612 and
                // 616, with the same int-to-uint conversion as LifeSpan.
                int result = *((int*)((nint)m_holder.GetValue() + 608));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 608)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint SalesChannel
        {
            get
            {
                int result = *((int*)((nint)m_holder.GetValue() + 612));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 612)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint PartnerId
        {
            get
            {
                int result = *((int*)((nint)m_holder.GetValue() + 616));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 616)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string PartnerName
        {
            get
            {
                // PartnerName begins at 620. It is followed by four more 32-byte strings at 652,
                // 684, 716 and 748, and then Category at 780.
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 620)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string PartnerCountry
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 652)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string OrderNumber
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 684)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string PartnerOrderNumber
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 716)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string PurchaseOrder
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 748)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint Category
        {
            get
            {
                int result = *((int*)((nint)m_holder.GetValue() + 780));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 780)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string PositionCode
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 784)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe KeySerialNumber ParentSerNum
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // The parent serial number is wrapped at 816 and has no setter. The next field
                // read is at 828, so it spans 12 bytes.
                KeySerialNumber result = new KeySerialNumber(m_holder, (void*)((nint)v + 816));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe CustomerInformation CustomerInfoDetailed
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // CustomerInformation starts at 828. The next field read here is the ticket header
                // JSON at 1124, which makes this the widest nested block in the struct.
                CustomerInformation result = new CustomerInformation(m_holder, (void*)((nint)v + 828));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                structure.assign((licensing.facade.product.CustomerInformation*)((nint)m_holder.GetValue() + 828), (licensing.facade.product.CustomerInformation*)value2);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string TicketHeaderJson
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 1124)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<byte> TicketHeaderPkcs7
        {
            get
            {
                void* pointer = (void*)((nint)m_holder.GetValue() + 1156);
                // The ticket header bytes are exposed through a ByteCollection over the field at
                // 1156, not as a copied array. Callers get an IList<byte> that is built anew on
                // each read.
                ByteCollection collection = new ByteCollection(new StructHolderFieldReference(m_holder, pointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return collection;
            }
        }

        public unsafe IList<Notification> Notifications
        {
            get
            {
                void* pointer = (void*)((nint)m_holder.GetValue() + 1172);
                NotificationCollection collection = new NotificationCollection(new StructHolderFieldReference(m_holder, pointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return collection;
            }
        }

        public unsafe Guid MachineId
        {
            get
            {
                // guid_from_native converts the native guid_t at 1188 into a System.Guid value.
                // HardwareId at 1252 uses the same route.
                Guid result = marshallers.guid_from_native((eka.guid_t*)((nint)m_holder.GetValue() + 1188));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe DateTime ExpirationDateTimeUTC
        {
            get
            {
                // Read from 1208. The bytes between the end of the guid at 1204 and this field
                // aren't accessed by any property here.
                datetime_t dateTime = *((datetime_t*)((nint)m_holder.GetValue() + 1208));
                DateTime result = MarshallingHelper.ConvertToDateTime2(dateTime);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<LicenseSpecialModePeriod> LicenseSpecialModePeriods
        {
            get
            {
                void* pointer = (void*)((nint)m_holder.GetValue() + 1216);
                // Uses the same 16-byte list layout as the earlier collections, from 1216 to 1232.
                LicenseSpecialModePeriodCollection collection = new LicenseSpecialModePeriodCollection(new StructHolderFieldReference(m_holder, pointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return collection;
            }
        }

        public unsafe SaasInfo SaasInfo
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // SaasInfo at 1232 has only four bytes before the AreDeferredChangesPlanned flag
                // at 1236, and it has no setter.
                SaasInfo result = new SaasInfo(m_holder, (void*)((nint)v + 1232));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool AreDeferredChangesPlanned
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Uses the same nonzero-byte rule as HasSupport.
                bool result = *((byte*)((nint)m_holder.GetValue() + 1236)) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((nint)m_holder.GetValue() + 1236)) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe BrinenoBindingInfo BrinenoBindingInfo
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // BrinenoBindingInfo runs from 1240 to 1252, where HardwareId begins. It has no setter
                // in this file.
                BrinenoBindingInfo result = new BrinenoBindingInfo(m_holder, (void*)((nint)v + 1240));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe Guid HardwareId
        {
            get
            {
                // HardwareId is a 16-byte guid read from 1252, right after BrinenoBindingInfo.
                Guid result = marshallers.guid_from_native((eka.guid_t*)((nint)m_holder.GetValue() + 1252));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string CompatibleAppsListHash
        {
            get
            {
                // The hash is read as text from 1268 and, like the other 32-byte string fields,
                // ends at 1300.
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 1268)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe CustomerScenarioDetails CustomerScenarioDetails
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // CustomerScenarioDetails at 1300 is followed by the IsAccountBased byte at 1304,
                // so only four bytes lie between them.
                CustomerScenarioDetails result = new CustomerScenarioDetails(m_holder, (void*)((nint)v + 1300));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                structure.assign((licensing.facade.product.CustomerScenarioDetails*)((nint)m_holder.GetValue() + 1300), (licensing.facade.product.CustomerScenarioDetails*)value2);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool IsAccountBased
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = *((byte*)((nint)m_holder.GetValue() + 1304)) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*)((nint)m_holder.GetValue() + 1304)) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe ActivationSlotsInfo ActivationSlots
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // ActivationSlotsInfo at 1312 has no setter. HardwareIdString follows at 1328.
                ActivationSlotsInfo result = new ActivationSlotsInfo(m_holder, (void*)((nint)v + 1312));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string HardwareIdString
        {
            get
            {
                // This text at 1328 is separate from the Guid HardwareId at 1252. The two
                // properties read different memory, and this class does nothing to keep them in
                // sync.
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 1328)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint TicketHeaderVersion
        {
            get
            {
                // TicketHeaderVersion at 1364 comes 36 bytes after the start of HardwareIdString
                // at 1328.
                int result = *((int*)((nint)m_holder.GetValue() + 1364));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 1364)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string ActivationCenterId
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 1368)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint SupportPartnerId
        {
            get
            {
                // SupportPartnerId at 1400 uses the same int-to-uint conversion as the other
                // counters.
                int result = *((int*)((nint)m_holder.GetValue() + 1400));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *((int*)((nint)m_holder.GetValue() + 1400)) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe SaleListInfo SaleListInfo
        {
            get
            {
                licensing.facade.product.KeyInfo* v = (licensing.facade.product.KeyInfo*)m_holder.GetValue();
                // SaleListInfo spans from 1404 up to the ExtraData list at 1532. Its setter copies
                // native data in the same way as SubscriptionInfo's.
                SaleListInfo result = new SaleListInfo(m_holder, (void*)((nint)v + 1404));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                structure.assign((licensing.facade.product.SaleListInfo*)((nint)m_holder.GetValue() + 1404), (licensing.facade.product.SaleListInfo*)value2);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe IList<ExtraData> ExtraData
        {
            get
            {
                void* pointer = (void*)((nint)m_holder.GetValue() + 1532);
                // ExtraData is the last list field. Its 16 bytes run to 1548, where
                // LicenseOwnerCode, the last field read by this class, begins.
                ExtraDataCollection collection = new ExtraDataCollection(new StructHolderFieldReference(m_holder, pointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return collection;
            }
        }

        public unsafe string LicenseOwnerCode
        {
            get
            {
                string result = new string(marshallers.string_from_native((eka.types.fb*)((nint)m_holder.GetValue() + 1548)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            // A null argument is unequal, and no native memory is read.
            if (obj == null)
            {
                result = false;
            }
            else
            {
                // The as cast accepts KeyInfo and any derived type, so a subclass instance can
                // compare equal to a base instance when all fields match. Any other type is
                // unequal.
                KeyInfo val = obj as KeyInfo;
                if (val == null)
                {
                    result = false;
                }
                else
                {
                    // Both license ids are fetched as fresh wrappers and compared through
                    // LicenseId.Equals.
                    global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicenseId id = Id;
                    global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicenseId id2 = val.Id;
                    // The && chain stops at the first mismatch, so its cost depends on where two
                    // keys differ. Each term re-reads native memory through the getters and
                    // allocates new strings and collection wrappers. Strings compare by value with
                    // ==, DateTime == compares ticks and ignores DateTimeKind, lists use
                    // SequenceEqual so element order matters, and nested structs use their own
                    // Equals. For example, if two keys differ only in ProductName, the chain fails
                    // at that term and the list comparisons after it never run.
                    result = (id.Equals(id2) && (Type == val.Type) && (LifeSpan == val.LifeSpan) && (ExpirationDate == val.ExpirationDate) && (LicenseCount == val.LicenseCount) && (ProductName == val.ProductName) && (AppId == val.AppId) && (ProductId == val.ProductId) && (ProductCode == val.ProductCode) && (ProductVersion == val.ProductVersion) && LicensedObjectList.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicensedObject>(val.LicensedObjectList) && ComponentFunctionalityList.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.ComponentFunctionality>(val.ComponentFunctionalityList) && (CreateDate == val.CreateDate) && (LicenseInfo == val.LicenseInfo) && (SupportInfo == val.SupportInfo) && (CustomerInfo == val.CustomerInfo) && SubscriptionInfo.Equals(val.SubscriptionInfo) && AdditionalInfo.Equals(val.AdditionalInfo) && (KeyVersion == val.KeyVersion) && (ActivationCode == val.ActivationCode) && (Description == val.Description) && (HasSupport == val.HasSupport) && (IsUpgrade == val.IsUpgrade) && (PlPos == val.PlPos) && (PlPosName == val.PlPosName) && (CompanyName == val.CompanyName) && (RequestGuid == val.RequestGuid) && (ParentGuid == val.ParentGuid) && (MarketSector == val.MarketSector) && (SalesChannel == val.SalesChannel) && (PartnerId == val.PartnerId) && (PartnerName == val.PartnerName) && (PartnerCountry == val.PartnerCountry) && (OrderNumber == val.OrderNumber) && (PartnerOrderNumber == val.PartnerOrderNumber) && (PurchaseOrder == val.PurchaseOrder) && (Category == val.Category) && (PositionCode == val.PositionCode) && ParentSerNum.Equals(val.ParentSerNum) && CustomerInfoDetailed.Equals(val.CustomerInfoDetailed) && (TicketExpirationFunctionality == val.TicketExpirationFunctionality) && (LicenseExpirationFunctionality == val.LicenseExpirationFunctionality) && (TicketHeaderJson == val.TicketHeaderJson) && TicketHeaderPkcs7.SequenceEqual<byte>(val.TicketHeaderPkcs7) && Notifications.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.Notification>(val.Notifications) && MachineId.Equals(val.MachineId) && (ExpirationDateTimeUTC == val.ExpirationDateTimeUTC) && LicenseSpecialModePeriods.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.LicenseSpecialModePeriod>(val.LicenseSpecialModePeriods) && SaasInfo.Equals(val.SaasInfo) && (AreDeferredChangesPlanned == val.AreDeferredChangesPlanned) && BrinenoBindingInfo.Equals(val.BrinenoBindingInfo) && HardwareId.Equals(val.HardwareId) && (CompatibleAppsListHash == val.CompatibleAppsListHash) && CustomerScenarioDetails.Equals(val.CustomerScenarioDetails) && (IsAccountBased == val.IsAccountBased) && ActivationSlots.Equals(val.ActivationSlots) && (HardwareIdString == val.HardwareIdString) && (TicketLicenseState == val.TicketLicenseState) && (TicketHeaderVersion == val.TicketHeaderVersion) && (ActivationCenterId == val.ActivationCenterId) && (SupportPartnerId == val.SupportPartnerId) && SaleListInfo.Equals(val.SaleListInfo) && ExtraData.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.ExtraData>(val.ExtraData) && (LicenseOwnerCode == val.LicenseOwnerCode));
                }
            }
            // Keeps both this and obj reachable until the comparison has finished reading native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
