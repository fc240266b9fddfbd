// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace kes_platform.licensing
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckLicenseInstanceInfo
    {
        // The active license's check record is embedded first: ActiveLicenseCheckInfo reads offset zero.
        internal check_info_t active_license_check_info;
        internal check_info_t reserve_license_check_info;
        internal bool trial_has_been_activated;
        internal global::datetime_t trial_expiration_date;
        internal bool is_trial_period_over;
        internal application_info_t application_info;
        internal int licensing_state;
        internal global::eka.types.fb slot_id;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckLicensesInfo
    {
        // The primary instance is embedded first: PrimaryLicenseInstanceInfo reads offset zero.
        internal CheckLicenseInstanceInfo PrimaryLicenseInstanceInfo;
        internal LicenseCheckInfoGetTime PrimaryLicenseInstanceInfoGetTime;
        internal long SecondaryLicenseInstancesInfo;
        internal long SecondaryLicenseInstancesInfoGetTime;
        internal global::eka.types.fb PreinstalledActivationCode;
        internal uint LicenseState;
        internal activation_info_t ActivationResults;
        internal uint SubscriptionStatus;
        internal bool IsLicenseRenewAvailable;
        internal license_necessity_t LicenseNecessity;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckLicensesResult
    {
        internal CheckLicensesInfo PreviousCheckLicensesInfo;
        internal CheckLicensesInfo CurrentCheckLicensesInfo;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct LicenseCheckInfoGetTime
    {
        internal global::datetime_t reserve_license_get_time;
        internal global::datetime_t active_license_get_time;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct activation_info_t
    {
        internal global::datetime_t reserved_check_get_time;
        internal global::datetime_t active_license_last_autoupdate_time;
        internal int reserved_check_result;
        internal int autoupdate_result;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct app_compat_info_t
    {
        internal uint app_id;
        internal global::eka.types.fb app_name;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct app_component_info_t
    {
        internal uint app_id;
        internal uint func_level_mask;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct application_info_t
    {
        internal uint info_type;
        internal global::eka.types.fb description;
        internal int app_info_ver;
        internal global::datetime_t app_info_date;
        internal int id;
        internal global::eka.types.fb name;
        internal global::eka.types.fb ver;
        internal int is_release;
        internal long comp_list;
        internal long app_list;
        internal long product_list;
        internal long guid_list;
        internal long app_compat_list;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct check_info_t
    {
        // The key record is embedded first: CheckInfoT.KeyInfo reads offset zero.
        internal key_info_t m_keyInfo;
        internal uint m_invalidReason;
        internal global::eka.datetime_t m_licenseInstallation;
        internal global::eka.datetime_t m_licenseExpiration;
        internal int m_daysTillLicenseExpiration;
        internal subscription_check_info_t m_subscriptionCheckInfo;
        internal global::eka.datetime_t m_allowedUpdatePeriodBegin;
        internal global::eka.datetime_t m_allowedUpdatePeriodEnd;
        internal global::eka.datetime_t m_activationStoringDate;
        internal int m_daysTillRemoval;
        internal int m_licUsageDays;
        internal bool m_refreshNeeded;
        internal uint m_updaterLevel;
        internal uint m_protectionLevel;
        internal int m_checkResult;
        internal long m_supportedFunctionality;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct component_functionality_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct component_info_t
    {
        internal uint id;
        internal uint func_level;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct customer_information_t
    {
        // Nine text buffers, as Module1.pme copies them: Company at offset zero.
        internal global::eka.types.fb m_company;
        internal global::eka.types.fb m_country;
        internal global::eka.types.fb m_name;
        internal global::eka.types.fb m_city;
        internal global::eka.types.fb m_address;
        internal global::eka.types.fb m_phone;
        internal global::eka.types.fb m_fax;
        internal global::eka.types.fb m_eMail;
        internal global::eka.types.fb m_site;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct key_additional_info_t
    {
        internal long m_dates;
        internal long m_integers;
        internal long m_strings;
        internal uint m_scheme;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct key_info_t
    {
        // KeyInfoT.KeyVersion reads and writes the first four bytes; the fields follow in the wrapper's order.
        internal int m_keyVersion;
        internal global::eka.datetime_t m_createDate;
        internal license_id_t m_id;
        internal global::eka.types.fb m_activationCode;
        internal uint m_type;
        internal int m_lifeSpan;
        internal global::eka.datetime_t m_expirationDate;
        internal int m_licenseCount;
        internal global::eka.types.fb m_productName;
        internal int m_appId;
        internal int m_productId;
        internal global::eka.types.fb m_productVersion;
        internal long m_license_object_list;
        internal global::eka.types.fb m_licenseInfo;
        internal global::eka.types.fb m_supportInfo;
        internal int m_marketSector;
        internal long m_componentFunctionalityList;
        internal global::eka.types.fb m_customerInfo;
        internal subscription_info_t m_subscriptionInfo;
        internal uint m_ticketExpirationFunctionality;
        internal uint m_licenseExpirationFunctionality;
        internal customer_information_t m_customerInfoDetailed;
        internal global::eka.types.fb m_description;
        internal bool m_hasSupport;
        internal global::eka.types.fb m_plPosName;
        internal int m_plPos;
        internal bool m_isUpgrade;
        internal global::eka.types.fb m_companyName;
        internal global::eka.types.fb m_requestGuid;
        internal global::eka.types.fb m_parentGuid;
        internal int m_salesChannel;
        internal int m_partnerId;
        internal global::eka.types.fb m_partnerName;
        internal key_serial_number_t m_parentSerNum;
        internal int m_category;
        internal global::eka.types.fb m_positionCode;
        internal global::eka.types.fb m_purchaseOrder;
        internal key_additional_info_t m_additionalInfo;
        internal global::eka.types.fb m_ticketHeaderJson;
        internal long m_ticketHeaderPkcs7;
        internal long m_image;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct key_serial_number_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct license_id_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct license_necessity_t
    {
        // ActiveLicenseNeeded reads the guid at offset zero.
        internal global::eka.guid_t active_license_needed;
        internal global::eka.guid_t reserve_license_needed;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct licensed_object_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct product_info_t
    {
        internal uint prod_id;
        internal global::eka.types.fb prod_name;
        internal uint prod_major_ver;
        internal uint public_key_id;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct pub_key_info_t
    {
        internal uint id;
        internal global::eka.types.fb account;
        internal global::eka.types.fb dev_guid;
        internal global::eka.types.fb pub_str1;
        internal global::eka.types.fb pub_str2;
        internal global::eka.types.fb pub_str3;
        internal global::eka.types.fb pub_str4;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct simulate_info_t
    {
        // SimulateInfoT.CheckInfosToInstall reads the vector at offset zero.
        internal long CheckInfosToInstall;
        internal uint SimulationSource;
        internal check_info_t CheckInfo;
        internal uint LicenseCell;
        internal application_info_t ApplicationInfo;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct subscription_check_info_t
    {
        internal int m_daysTillGraceExpiration;
        internal int m_daysTillExpiration;
        internal global::eka.datetime_t m_subscriptionExpirationDate;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct subscription_info_t
    {
        internal uint m_endDateType;
        internal global::eka.datetime_t m_endDate;
        internal uint m_graceTerm;
        internal uint m_state;
        internal global::eka.types.fb m_providerUrl;
        internal uint m_stateReason;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ticket_id_t
    {
        // TicketIdT.Id reads the guid at offset zero.
        internal global::eka.guid_t m_id;
        internal global::eka.guid_t m_licenseId;
        internal uint m_sequenceId;
    }
}
