/*
 * Exposes three native licensing structures (a key's additional info, a full key info and a
 * subscription check result) as managed wrappers whose properties read and write the native memory
 * in place. Each wrapper holds an IStructHolder in m_holder. On every access it casts
 * m_holder.GetValue() to the matching kes_platform.licensing struct pointer and touches one field.
 * Integer and flag fields are reinterpreted as int/uint or bool, and dates and text pass through
 * Module1 helpers into managed values. Embedded structs come back as wrappers around the field's
 * address under the same holder, and lists come back as ReferenceCollectionProxy views over the
 * field. Each Equals compares two wrappers field by field through these same getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing {
using eka;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using StringListProxy = NorveVia.Platform.NativeInterop.Details.ReferenceCollectionProxy<string,eka.types.kepblt.fb>;
using eka.types.kepblt;
using LongListProxy = NorveVia.Platform.NativeInterop.Details.ReferenceCollectionProxy<long,sys.types.fb>;
using sys.types;
using DateListProxy = NorveVia.Platform.NativeInterop.Details.ReferenceCollectionProxy<System.DateTime,eka.types.postm.datetime_t>;
using eka.types.postm;
using LicensedObjectListProxy = NorveVia.Platform.NativeInterop.Details.ReferenceCollectionProxy<LicensedObjectT,KesPlatform.Licensing.licensing.licensed_object_t>;
using KesPlatform.Licensing.licensing;
using ComponentFunctionalityListProxy = NorveVia.Platform.NativeInterop.Details.ReferenceCollectionProxy<ComponentFunctionalityT,KesPlatform.Licensing.licensing.component_functionality_t>;
using ByteListProxy = NorveVia.Platform.NativeInterop.Details.ReferenceCollectionProxy<byte,eka.types.postm.byte_run_t>;
using datetime_t = eka.datetime_t;
[NativeStructInfo(Id = 3584274719U)]
public partial class KeyAdditionalInfoT : EkaStruct, IUnknownStruct
{
    /// <summary>
    /// The id passed to the base constructor repeats the NativeStructInfo Id on the class, so the
    /// two must be changed together.
    /// </summary>
    internal KeyAdditionalInfoT(IStructHolder holder) : base(holder, 3584274719U)
    {
    }

    /// <summary>
    /// Wraps memory that already exists at pointer under owner; KeyInfoT.AdditionalInfo uses this
    /// form to wrap its embedded m_additionalInfo field instead of separate storage.
    /// </summary>
    internal unsafe KeyAdditionalInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 3584274719U)
    {
    }

    /// <summary>
    /// The protected overloads let a derived class pass its own native id instead of the fixed one.
    /// </summary>
    protected unsafe KeyAdditionalInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected KeyAdditionalInfoT(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    /// <summary>
    /// Gives other code in the assembly the typed native pointer; it calls no KeepAlive, so a
    /// caller that keeps using the pointer must keep this wrapper alive itself.
    /// </summary>
    internal unsafe kes_platform.licensing.key_additional_info_t* v()
    {
        return (kes_platform.licensing.key_additional_info_t*)m_holder.GetValue();
    }

    public unsafe IList<string> Strings
    {
        get
        {
            // Pairs m_holder with the address of m_strings, so the returned list reads and writes
            // the native field live instead of holding a copy, and it is valid only while that
            // memory is.
            var ret = new StringListProxy(new StructHolderFieldReference(m_holder, &((kes_platform.licensing.key_additional_info_t*)m_holder.GetValue())->m_strings));
            // Keeps this wrapper reachable until the raw pointer from GetValue has been used;
            // without it the object could be collected right after m_holder was last read while
            // the address was still in use.
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe IList<long> Integers
    {
        get
        {
            // Same live-view pattern as Strings, over the native m_integers field exposed as long
            // values.
            var ret = new LongListProxy(new StructHolderFieldReference(m_holder, &((kes_platform.licensing.key_additional_info_t*)m_holder.GetValue())->m_integers));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe IList<DateTime> Dates
    {
        get
        {
            // Elements are exposed as DateTime through the proxy's mapping from datetime_t; as
            // with the other lists, nothing is read until the list is enumerated.
            var ret = new DateListProxy(new StructHolderFieldReference(m_holder, &((kes_platform.licensing.key_additional_info_t*)m_holder.GetValue())->m_dates));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        // Null and objects of other types give false instead of throwing, while an instance of a
        // derived class passes the as-cast and is compared on these fields.
        if (obj == null)
        {
            return false;
        }

        var other = obj as KeyAdditionalInfoT;

        if (other == null)
        {
            return false;
        }

        bool __retVal;

        // Scheme is compared first, then each list element by element in order with SequenceEqual,
        // so [1, 2] against [2, 1] is unequal; && stops at the first mismatch, so later lists are
        // not walked.
        if (Scheme == other.Scheme && this.Strings.SequenceEqual(other.Strings) && this.Integers.SequenceEqual(other.Integers) && this.Dates.SequenceEqual(other.Dates))
        {
            __retVal = true;
        }
        else
        {
            __retVal = false;
        }

        // Both objects' native memory was read through the getters, so both are held alive until
        // the comparison is done.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);

        return __retVal;
    }
}

[NativeStructInfo(Id = 1443352229U)]
public partial class KeyInfoT : EkaStruct, IUnknownStruct
{
    internal KeyInfoT(IStructHolder holder) : base(holder, 1443352229U)
    {
    }

    internal unsafe KeyInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 1443352229U)
    {
    }

    protected unsafe KeyInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected KeyInfoT(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    internal unsafe kes_platform.licensing.key_info_t* v()
    {
        return (kes_platform.licensing.key_info_t*)m_holder.GetValue();
    }

    /// <summary>
    /// Reads the first four bytes of the native struct, its leading field, without a named member;
    /// the uint cast keeps the bits, so a stored -1 reads as 4294967295.
    /// </summary>
    public unsafe uint KeyVersion
    {
        get
        {
            var ret = *(int*)m_holder.GetValue();
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        // In the default unchecked context the cast to int keeps the bit pattern, so 4294967295 is
        // stored as -1 and reads back as 4294967295.
        set
        {
            *(int*)m_holder.GetValue() = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe DateTime CreateDate
    {
        get
        {
            // Copies the native date into a local first, so Module1.piw receives a value and not
            // the live field.
            datetime_t __value;
            var __ptr = (kes_platform.licensing.key_info_t*)m_holder.GetValue();
            __value = __ptr->m_createDate;
            var ret = Module1.piw(__value);
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    /// <summary>
    /// The result wraps the address of the embedded m_id field under this holder, so it refers to
    /// this key's memory instead of a copy; there is no setter.
    /// </summary>
    public unsafe LicenseIdT Id
    {
        get
        {
            var ret = new LicenseIdT(m_holder, &((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_id);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe string ActivationCode
    {
        get
        {
            // Module1.aavj yields a pointer to the native text, and new string copies it up to its
            // terminating zero, so the returned string does not follow later changes to the field.
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_activationCode));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    /// <summary>
    /// Like the other numeric fields, m_lifeSpan is accessed through an int pointer and
    /// reinterpreted as uint, and the setter writes through the same int pointer.
    /// </summary>
    public unsafe uint LifeSpan
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_lifeSpan;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_lifeSpan = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe DateTime ExpirationDate
    {
        get
        {
            datetime_t __value;
            var __ptr = (kes_platform.licensing.key_info_t*)m_holder.GetValue();
            __value = __ptr->m_expirationDate;
            var ret = Module1.piw(__value);
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    /// <summary>
    /// LicenseCount round-trips through int: setting 3000000000 stores -1294967296, which reads
    /// back as 3000000000.
    /// </summary>
    public unsafe uint LicenseCount
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_licenseCount;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_licenseCount = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe string ProductName
    {
        get
        {
            // Unlike the other text fields, ProductName goes through Module1.ucg, which already
            // returns a managed string, so no pointer is copied here.
            var ret = Module1.ucg(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_productName);
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe uint AppId
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_appId;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_appId = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe uint ProductId
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_productId;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_productId = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe string ProductVersion
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_productVersion));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    /// <summary>
    /// A live view of the native licensed-object list; Equals compares it in order, each element
    /// through LicensedObjectT's own Equals by way of the default comparer.
    /// </summary>
    public unsafe IList<LicensedObjectT> LicensedObjectList
    {
        get
        {
            var ret = new LicensedObjectListProxy(new StructHolderFieldReference(m_holder, &((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_license_object_list));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe string LicenseInfo
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_licenseInfo));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe string SupportInfo
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_supportInfo));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe uint MarketSector
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_marketSector;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_marketSector = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Same live-view pattern as LicensedObjectList, over the component functionality entries.
    /// </summary>
    public unsafe IList<ComponentFunctionalityT> ComponentFunctionalityList
    {
        get
        {
            var ret = new ComponentFunctionalityListProxy(new StructHolderFieldReference(m_holder, &((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_componentFunctionalityList));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe string CustomerInfo
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_customerInfo));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe SubscriptionInfoT SubscriptionInfo
    {
        get
        {
            // The returned wrapper points at this key's own m_subscriptionInfo field under the
            // same holder, not at separate storage.
            var ret = new SubscriptionInfoT(m_holder, &((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_subscriptionInfo);
            GC.KeepAlive(this);
            return ret;
        }

        // The setter does not keep value; it passes the address of this key's m_subscriptionInfo
        // and of value's native struct to Module1.pmd.
        set
        {
            // A null value throws NullReferenceException here, before any native call is made.
            var other = (void*)value.m_holder.GetValue();
            Module1.pmd(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_subscriptionInfo, (kes_platform.licensing.subscription_info_t*)other);
            GC.KeepAlive(this);
            // Module1.pmd reads value's native struct, so value is kept alive past the call as
            // well as this.
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }

    public unsafe CustomerInformationT CustomerInfoDetailed
    {
        get
        {
            // Same embedded-field view as SubscriptionInfo, over m_customerInfoDetailed.
            var ret = new CustomerInformationT(m_holder, &((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_customerInfoDetailed);
            GC.KeepAlive(this);
            return ret;
        }

        // Mirrors the SubscriptionInfo setter, handing both addresses to Module1.pme for the
        // customer_information_t field.
        set
        {
            var other = (void*)value.m_holder.GetValue();
            Module1.pme(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_customerInfoDetailed, (kes_platform.licensing.customer_information_t*)other);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }

    public unsafe string Description
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_description));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe bool HasSupport
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            // The field is read through a bool pointer, one byte, matching the U1 marshalling
            // declared on the accessors.
            var ret = *(bool*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_hasSupport;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }

        // Writes one byte through the same bool pointer; IsUpgrade uses the same layout.
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            *(bool*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_hasSupport = value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe string PlPosName
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_plPosName));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    /// <summary>
    /// Another raw int field reinterpreted as uint in both directions.
    /// </summary>
    public unsafe uint PlPos
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_plPos;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_plPos = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe bool IsUpgrade
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            var ret = *(bool*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_isUpgrade;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }

        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            *(bool*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_isUpgrade = value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe string CompanyName
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_companyName));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe string RequestGuid
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_requestGuid));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe string ParentGuid
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_parentGuid));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe uint SalesChannel
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_salesChannel;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_salesChannel = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe uint PartnerId
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_partnerId;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_partnerId = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe string PartnerName
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_partnerName));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    /// <summary>
    /// Read-only view over the embedded m_parentSerNum; KeyInfoT.Equals compares it through
    /// KeySerialNumberT's Equals.
    /// </summary>
    public unsafe KeySerialNumberT ParentSerNum
    {
        get
        {
            // Like Id, this wrapper refers to the key's memory through the shared holder, so it
            // should not be used after that memory is gone.
            var ret = new KeySerialNumberT(m_holder, &((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_parentSerNum);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe uint Category
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_category;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_category = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    public unsafe string PositionCode
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_positionCode));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe string PurchaseOrder
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_purchaseOrder));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    /// <summary>
    /// The returned KeyAdditionalInfoT wraps this key's m_additionalInfo, so its Strings, Integers
    /// and Dates lists view this key's memory.
    /// </summary>
    public unsafe KeyAdditionalInfoT AdditionalInfo
    {
        get
        {
            var ret = new KeyAdditionalInfoT(m_holder, &((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_additionalInfo);
            GC.KeepAlive(this);
            return ret;
        }

        // Mirrors the other struct setters, handing both native addresses to Module1.pmf.
        set
        {
            var other = (void*)value.m_holder.GetValue();
            // value.m_holder is dereferenced first, so a null value throws before Module1.pmf
            // runs.
            Module1.pmf(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_additionalInfo, (kes_platform.licensing.key_additional_info_t*)other);
            GC.KeepAlive(this);
            GC.KeepAlive(value);
            GC.KeepAlive(this);
        }
    }

    public unsafe string TicketHeaderJson
    {
        get
        {
            var ret = new string(Module1.aavj(&((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_ticketHeaderJson));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe IList<byte> TicketHeaderPkcs7
    {
        get
        {
            // The signed ticket header bytes are exposed as a live byte list; Equals compares them
            // byte by byte in order.
            var ret = new ByteListProxy(new StructHolderFieldReference(m_holder, &((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_ticketHeaderPkcs7));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe IList<byte> Image
    {
        get
        {
            // Same byte-list view over m_image; it is the last test in Equals, so it runs only
            // when every earlier field matched.
            var ret = new ByteListProxy(new StructHolderFieldReference(m_holder, &((kes_platform.licensing.key_info_t*)m_holder.GetValue())->m_image));
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        // As in the other wrappers, null and foreign types return false rather than throwing.
        if (obj == null)
        {
            return false;
        }

        var other = obj as KeyInfoT;

        if (other == null)
        {
            return false;
        }

        bool __retVal;

        // Strings compare by ordinal value with ==, DateTime == compares Ticks only (so equal
        // Ticks with different Kind match), embedded structs use their own Equals, and lists use
        // in-order SequenceEqual; Type and both expiration-functionality members are compared like
        // the rest. Evaluation stops at the first difference, so the scalar tests near the start
        // spare the later string copies and list walks.
        if (KeyVersion == other.KeyVersion && CreateDate == other.CreateDate && Id.Equals(other.Id) && ActivationCode == other.ActivationCode && Type == other.Type && LifeSpan == other.LifeSpan && ExpirationDate == other.ExpirationDate && LicenseCount == other.LicenseCount && ProductName == other.ProductName && AppId == other.AppId && ProductId == other.ProductId && ProductVersion == other.ProductVersion && this.LicensedObjectList.SequenceEqual(other.LicensedObjectList) && LicenseInfo == other.LicenseInfo && SupportInfo == other.SupportInfo && MarketSector == other.MarketSector && this.ComponentFunctionalityList.SequenceEqual(other.ComponentFunctionalityList) && CustomerInfo == other.CustomerInfo && SubscriptionInfo.Equals(other.SubscriptionInfo) && TicketExpirationFunctionality == other.TicketExpirationFunctionality && LicenseExpirationFunctionality == other.LicenseExpirationFunctionality && CustomerInfoDetailed.Equals(other.CustomerInfoDetailed) && Description == other.Description && HasSupport == other.HasSupport && PlPosName == other.PlPosName && PlPos == other.PlPos && IsUpgrade == other.IsUpgrade && CompanyName == other.CompanyName && RequestGuid == other.RequestGuid && ParentGuid == other.ParentGuid && SalesChannel == other.SalesChannel && PartnerId == other.PartnerId && PartnerName == other.PartnerName && ParentSerNum.Equals(other.ParentSerNum) && Category == other.Category && PositionCode == other.PositionCode && PurchaseOrder == other.PurchaseOrder && AdditionalInfo.Equals(other.AdditionalInfo) && TicketHeaderJson == other.TicketHeaderJson && this.TicketHeaderPkcs7.SequenceEqual(other.TicketHeaderPkcs7) && this.Image.SequenceEqual(other.Image))
        {
            __retVal = true;
        }
        else
        {
            __retVal = false;
        }

        // Every getter above dereferences native memory of both objects, so both stay reachable
        // until the result is known.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);

        return __retVal;
    }
}

/// <summary>
/// Wraps a kes_platform.licensing.subscription_check_info_t with the same holder-and-pointer
/// pattern as the key structs, and this Id must stay equal to the id passed in both internal
/// constructors.
/// </summary>
[NativeStructInfo(Id = 1997412976U)]
public class SubscriptionCheckInfoT : EkaStruct, IUnknownStruct
{
    internal SubscriptionCheckInfoT(IStructHolder holder) : base(holder, 1997412976U)
    {
    }

    internal unsafe SubscriptionCheckInfoT(IStructHolder owner, void* pointer) : base(owner, pointer, 1997412976U)
    {
    }

    protected unsafe SubscriptionCheckInfoT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
    {
    }

    protected SubscriptionCheckInfoT(IStructHolder holder, uint id) : base(holder, id)
    {
    }

    /// <summary>
    /// Same typed-pointer accessor as in the key wrappers, and the caller must keep this object
    /// alive while using the pointer.
    /// </summary>
    internal unsafe kes_platform.licensing.subscription_check_info_t* v()
    {
        return (kes_platform.licensing.subscription_check_info_t*)m_holder.GetValue();
    }

    public unsafe DateTime SubscriptionExpirationDate
    {
        get
        {
            // The date is copied out of the native struct before Module1.piw converts it.
            datetime_t __value;
            var __ptr = (kes_platform.licensing.subscription_check_info_t*)m_holder.GetValue();
            __value = __ptr->m_subscriptionExpirationDate;
            var ret = Module1.piw(__value);
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return ret;
        }
    }

    public unsafe uint DaysTillExpiration
    {
        get
        {
            // The int is reinterpreted as uint, so a stored -3 reads as 4294967293; casting the
            // result back to int gives -3 again.
            var ret = *(int*)&((kes_platform.licensing.subscription_check_info_t*)m_holder.GetValue())->m_daysTillExpiration;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        // The setter writes the bits back through the same int pointer, so any uint value
        // round-trips.
        set
        {
            *(int*)&((kes_platform.licensing.subscription_check_info_t*)m_holder.GetValue())->m_daysTillExpiration = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Uses the same int-to-uint reinterpretation as DaysTillExpiration, over the grace-period
    /// counter.
    /// </summary>
    public unsafe uint DaysTillGraceExpiration
    {
        get
        {
            var ret = *(int*)&((kes_platform.licensing.subscription_check_info_t*)m_holder.GetValue())->m_daysTillGraceExpiration;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
            return (uint)ret;
        }

        set
        {
            *(int*)&((kes_platform.licensing.subscription_check_info_t*)m_holder.GetValue())->m_daysTillGraceExpiration = (int)value;
            GC.KeepAlive(this);
            GC.KeepAlive(this);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        var other = obj as SubscriptionCheckInfoT;

        if (other == null)
        {
            return false;
        }

        bool __retVal;

        // All three fields must match; the date compares by Ticks and the two counts by their uint
        // values.
        if (SubscriptionExpirationDate == other.SubscriptionExpirationDate && DaysTillExpiration == other.DaysTillExpiration && DaysTillGraceExpiration == other.DaysTillGraceExpiration)
        {
            __retVal = true;
        }
        else
        {
            __retVal = false;
        }

        // Both objects' native memory was read by the getters, so both are kept alive until here.
        GC.KeepAlive(this);
        GC.KeepAlive(obj);

        return __retVal;
    }
}
}
