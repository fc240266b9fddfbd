// Field properties of the KesPlatform licensing records that their Equals methods and their callers read and
// no file declares, and the list proxies (CheckInfoVector and the application info lists) that they hand out.
// Each reads the named field of its layout struct (NativeLayouts/kes_platform/licensing.cs), as the
// generated properties beside them do: numbers and flags in place, dates through Module1.piw, text through
// Module1.aavj, embedded records as views sharing this record's holder.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using LicenseCell = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.LicenseCell;
using L = kes_platform.licensing;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    internal static unsafe class KesLicensingFields
    {
        internal static string Text(EkaStruct owner, eka.types.fb* field)
        {
            var value = new string(Module1.aavj(field));
            GC.KeepAlive(owner);
            return value;
        }

        internal static DateTime Time(EkaStruct owner, eka.datetime_t field)
        {
            GC.KeepAlive(owner);
            return Module1.piw(field);
        }
    }

    public partial class KeyAdditionalInfoT
    {
        public unsafe KeyAdditionalInfoScheme Scheme
        {
            get { var value = (KeyAdditionalInfoScheme)((L.key_additional_info_t*)GetNativeValue())->m_scheme; GC.KeepAlive(this); return value; }
        }
    }

    public partial class KeyInfoT
    {
        public unsafe KeyType Type
        {
            get { var value = (KeyType)((L.key_info_t*)GetNativeValue())->m_type; GC.KeepAlive(this); return value; }
        }

        public unsafe ExpirationFunctionalityLevel TicketExpirationFunctionality
        {
            get { var value = (ExpirationFunctionalityLevel)((L.key_info_t*)GetNativeValue())->m_ticketExpirationFunctionality; GC.KeepAlive(this); return value; }
        }

        public unsafe ExpirationFunctionalityLevel LicenseExpirationFunctionality
        {
            get { var value = (ExpirationFunctionalityLevel)((L.key_info_t*)GetNativeValue())->m_licenseExpirationFunctionality; GC.KeepAlive(this); return value; }
        }
    }

    public partial class CheckInfoT
    {
        private unsafe L.check_info_t* Native => (L.check_info_t*)GetNativeValue();

        public unsafe InvalidReason InvalidReason
        {
            get { var value = (InvalidReason)Native->m_invalidReason; GC.KeepAlive(this); return value; }
        }

        public unsafe DateTime LicenseInstallation => KesLicensingFields.Time(this, Native->m_licenseInstallation);

        public unsafe DateTime LicenseExpiration => KesLicensingFields.Time(this, Native->m_licenseExpiration);

        public unsafe int DaysTillLicenseExpiration
        {
            get { var value = Native->m_daysTillLicenseExpiration; GC.KeepAlive(this); return value; }
        }

        public unsafe SubscriptionCheckInfoT SubscriptionCheckInfo
        {
            get { var value = new SubscriptionCheckInfoT(m_holder, &Native->m_subscriptionCheckInfo); GC.KeepAlive(this); return value; }
        }

        public unsafe DateTime AllowedUpdatePeriodBegin => KesLicensingFields.Time(this, Native->m_allowedUpdatePeriodBegin);

        public unsafe DateTime AllowedUpdatePeriodEnd => KesLicensingFields.Time(this, Native->m_allowedUpdatePeriodEnd);

        public unsafe DateTime ActivationStoringDate => KesLicensingFields.Time(this, Native->m_activationStoringDate);

        public unsafe uint DaysTillRemoval
        {
            get { var value = (uint)Native->m_daysTillRemoval; GC.KeepAlive(this); return value; }
        }

        public unsafe uint LicUsageDays
        {
            get { var value = (uint)Native->m_licUsageDays; GC.KeepAlive(this); return value; }
        }

        public unsafe bool RefreshNeeded
        {
            get { var value = Native->m_refreshNeeded; GC.KeepAlive(this); return value; }
        }

        public unsafe UpdaterLevel UpdaterLevel
        {
            get { var value = (UpdaterLevel)Native->m_updaterLevel; GC.KeepAlive(this); return value; }
        }

        public unsafe ProtectionLevel ProtectionLevel
        {
            get { var value = (ProtectionLevel)Native->m_protectionLevel; GC.KeepAlive(this); return value; }
        }

        public unsafe ResultCode CheckResult
        {
            get { var value = (ResultCode)Native->m_checkResult; GC.KeepAlive(this); return value; }
        }

        public unsafe IList<SupportedFunctionality> SupportedFunctionality
        {
            get { var value = new ReferenceCollectionProxy<SupportedFunctionality, uint>(new StructHolderFieldReference(m_holder, &Native->m_supportedFunctionality)); GC.KeepAlive(this); return value; }
        }
    }

    public partial class CheckLicensesInfo
    {
        /// <summary>A new native record, which the licensing callers fill through IProductLicensing.GetLicensesInfo.</summary>
        public CheckLicensesInfo() : this(NativePragueStruct.Create(0x84d400ec)) { }

        public unsafe LicenseCheckInfoGetTime PrimaryLicenseInstanceInfoGetTime
        {
            get { var value = new LicenseCheckInfoGetTime(m_holder, &AsNativePointer()->PrimaryLicenseInstanceInfoGetTime); GC.KeepAlive(this); return value; }
        }

        public unsafe IList<CheckLicenseInstanceInfo> SecondaryLicenseInstancesInfo
        {
            get { var value = new ReferenceCollectionProxy<CheckLicenseInstanceInfo, L.CheckLicenseInstanceInfo>(new StructHolderFieldReference(m_holder, &AsNativePointer()->SecondaryLicenseInstancesInfo)); GC.KeepAlive(this); return value; }
        }

        public unsafe IList<LicenseCheckInfoGetTime> SecondaryLicenseInstancesInfoGetTime
        {
            get { var value = new ReferenceCollectionProxy<LicenseCheckInfoGetTime, L.LicenseCheckInfoGetTime>(new StructHolderFieldReference(m_holder, &AsNativePointer()->SecondaryLicenseInstancesInfoGetTime)); GC.KeepAlive(this); return value; }
        }

        public unsafe string PreinstalledActivationCode => KesLicensingFields.Text(this, &AsNativePointer()->PreinstalledActivationCode);

        public unsafe LicensingState LicenseState
        {
            get { var value = (LicensingState)AsNativePointer()->LicenseState; GC.KeepAlive(this); return value; }
        }

        public unsafe ActivationInfoT ActivationResults
        {
            get { var value = new ActivationInfoT(m_holder, &AsNativePointer()->ActivationResults); GC.KeepAlive(this); return value; }
        }

        public unsafe SubscriptionStatus SubscriptionStatus
        {
            get { var value = (SubscriptionStatus)AsNativePointer()->SubscriptionStatus; GC.KeepAlive(this); return value; }
        }

        public unsafe bool IsLicenseRenewAvailable
        {
            get { var value = AsNativePointer()->IsLicenseRenewAvailable; GC.KeepAlive(this); return value; }
        }

        public unsafe LicenseNecessityT LicenseNecessity
        {
            get { var value = new LicenseNecessityT(m_holder, &AsNativePointer()->LicenseNecessity); GC.KeepAlive(this); return value; }
        }
    }

    public partial class CheckLicensesResult
    {
        /// <summary>A new native record, which the licensing callers hand to IProductLicensing to fill.</summary>
        public CheckLicensesResult() : this(NativePragueStruct.Create(1166407943)) { }

        public unsafe CheckLicensesInfo CurrentCheckLicensesInfo
        {
            // A view on this record's memory, as PreviousCheckLicensesInfo is; the setter copies the value in.
            get { var value = new CheckLicensesInfo(m_holder, &GetNativePointer()->CurrentCheckLicensesInfo); GC.KeepAlive(this); return value; }
            set { var from = value.NativeValue; Module1.CopyCheckLicensesInfo(&GetNativePointer()->CurrentCheckLicensesInfo, (L.CheckLicensesInfo*)from); GC.KeepAlive(this); GC.KeepAlive(value); }
        }
    }

    public partial class SimulateInfoT
    {
        /// <summary>A new native record, which the licensing callers fill and hand to IProductLicensing.</summary>
        public SimulateInfoT() : this(NativePragueStruct.Create(454174284)) { }

        public unsafe SimulationSource SimulationSource
        {
            get { var value = (SimulationSource)GetNativePointer()->SimulationSource; GC.KeepAlive(this); return value; }
            set { GetNativePointer()->SimulationSource = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe CheckInfoT CheckInfo
        {
            get { var value = new CheckInfoT(m_holder, &GetNativePointer()->CheckInfo); GC.KeepAlive(this); return value; }
            set { var from = value.NativeValue; Module1.pmh(&GetNativePointer()->CheckInfo, (L.check_info_t*)from); GC.KeepAlive(this); GC.KeepAlive(value); }
        }

        public unsafe LicenseCell LicenseCell
        {
            get { var value = (LicenseCell)GetNativePointer()->LicenseCell; GC.KeepAlive(this); return value; }
            set { GetNativePointer()->LicenseCell = (uint)value; GC.KeepAlive(this); }
        }

        public unsafe ApplicationInfoT ApplicationInfo
        {
            get { var value = new ApplicationInfoT(m_holder, &GetNativePointer()->ApplicationInfo); GC.KeepAlive(this); return value; }
            set { var from = value.NativeValue; Module1.pmi(&GetNativePointer()->ApplicationInfo, (L.application_info_t*)from); GC.KeepAlive(this); GC.KeepAlive(value); }
        }
    }

    public partial class SubscriptionInfoT
    {
        public unsafe SubscriptionExpirationDateType EndDateType
        {
            get { var value = (SubscriptionExpirationDateType)AsNativePointer()->m_endDateType; GC.KeepAlive(this); return value; }
        }

        public unsafe DateTime EndDate => KesLicensingFields.Time(this, AsNativePointer()->m_endDate);

        public unsafe uint GraceTerm
        {
            get { var value = AsNativePointer()->m_graceTerm; GC.KeepAlive(this); return value; }
        }

        public unsafe SubscriptionState State
        {
            get { var value = (SubscriptionState)AsNativePointer()->m_state; GC.KeepAlive(this); return value; }
        }

        public unsafe string ProviderUrl => KesLicensingFields.Text(this, &AsNativePointer()->m_providerUrl);

        public unsafe SubscriptionStateReason StateReason
        {
            get { var value = (SubscriptionStateReason)AsNativePointer()->m_stateReason; GC.KeepAlive(this); return value; }
        }
    }

    public partial class CustomerInformationT
    {
        public unsafe string Country => KesLicensingFields.Text(this, &AsNativePointer()->m_country);
        public unsafe string Name => KesLicensingFields.Text(this, &AsNativePointer()->m_name);
        public unsafe string City => KesLicensingFields.Text(this, &AsNativePointer()->m_city);
        public unsafe string Address => KesLicensingFields.Text(this, &AsNativePointer()->m_address);
        public unsafe string Phone => KesLicensingFields.Text(this, &AsNativePointer()->m_phone);
        public unsafe string Fax => KesLicensingFields.Text(this, &AsNativePointer()->m_fax);
        public unsafe string EMail => KesLicensingFields.Text(this, &AsNativePointer()->m_eMail);
        public unsafe string Site => KesLicensingFields.Text(this, &AsNativePointer()->m_site);
    }

    public partial class TicketIdT
    {
        public unsafe Guid LicenseId
        {
            get { var value = Module1.uci(&AsNativePointer()->m_licenseId); GC.KeepAlive(this); return value; }
        }

        public unsafe uint SequenceId
        {
            get { var value = AsNativePointer()->m_sequenceId; GC.KeepAlive(this); return value; }
        }
    }

    public partial class ApplicationInfoT
    {
        public unsafe ApplicationInfoType InfoType
        {
            get { var value = (ApplicationInfoType)v()->info_type; GC.KeepAlive(this); return value; }
        }
    }

    public partial class ComponentInfoT
    {
        public unsafe uint FuncLevel
        {
            get { var value = AsNativePointer()->func_level; GC.KeepAlive(this); return value; }
        }
    }

    public partial class AppComponentInfoT
    {
        public unsafe uint FuncLevelMask
        {
            get { var value = AsNativePointer()->func_level_mask; GC.KeepAlive(this); return value; }
        }
    }

    public partial class AppCompatInfoT
    {
        public unsafe string AppName => KesLicensingFields.Text(this, &AsNativePointer()->app_name);
    }

    public partial class ProductInfoT
    {
        public unsafe string ProdName => KesLicensingFields.Text(this, &AsNativePointer()->prod_name);

        public unsafe uint ProdMajorVer
        {
            get { var value = AsNativePointer()->prod_major_ver; GC.KeepAlive(this); return value; }
        }

        public unsafe uint PublicKeyId
        {
            get { var value = AsNativePointer()->public_key_id; GC.KeepAlive(this); return value; }
        }
    }

    public partial class PubKeyInfoT
    {
        public unsafe string Account => KesLicensingFields.Text(this, &AsNativePointer()->account);
        public unsafe string DevGUID => KesLicensingFields.Text(this, &AsNativePointer()->dev_guid);
        public unsafe string PubStr1 => KesLicensingFields.Text(this, &AsNativePointer()->pub_str1);
        public unsafe string PubStr2 => KesLicensingFields.Text(this, &AsNativePointer()->pub_str2);
        public unsafe string PubStr3 => KesLicensingFields.Text(this, &AsNativePointer()->pub_str3);
        public unsafe string PubStr4 => KesLicensingFields.Text(this, &AsNativePointer()->pub_str4);
    }

    // The list proxies: SimulateInfoT's checks to install and ApplicationInfoT's five lists.
    internal sealed class CheckInfoVector : VectorWrapperBase<CheckInfoT>
    {
        public CheckInfoVector(IStructHolder holder) : base(holder) { }
        public override void Add(CheckInfoT item) => InsertImpl(Count, item);
        public override void Insert(int index, CheckInfoT item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    internal sealed class sz : VectorWrapperBase<ComponentInfoT>
    {
        public sz(IStructHolder holder) : base(holder) { }
        public override void Add(ComponentInfoT item) => InsertImpl(Count, item);
        public override void Insert(int index, ComponentInfoT item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    internal sealed class ta : VectorWrapperBase<AppComponentInfoT>
    {
        public ta(IStructHolder holder) : base(holder) { }
        public override void Add(AppComponentInfoT item) => InsertImpl(Count, item);
        public override void Insert(int index, AppComponentInfoT item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    internal sealed class tb : VectorWrapperBase<ProductInfoT>
    {
        public tb(IStructHolder holder) : base(holder) { }
        public override void Add(ProductInfoT item) => InsertImpl(Count, item);
        public override void Insert(int index, ProductInfoT item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    internal sealed class tc : VectorWrapperBase<PubKeyInfoT>
    {
        public tc(IStructHolder holder) : base(holder) { }
        public override void Add(PubKeyInfoT item) => InsertImpl(Count, item);
        public override void Insert(int index, PubKeyInfoT item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }

    internal sealed class td : VectorWrapperBase<AppCompatInfoT>
    {
        public td(IStructHolder holder) : base(holder) { }
        public override void Add(AppCompatInfoT item) => InsertImpl(Count, item);
        public override void Insert(int index, AppCompatInfoT item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
