// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace kes_platform.licensing
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckLicenseInstanceInfo
    {
        internal long slot_id;
        internal int licensing_state;
        internal long application_info;
        internal bool is_trial_period_over;
        internal global::datetime_t trial_expiration_date;
        internal bool trial_has_been_activated;
        internal long reserve_license_check_info;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckLicensesInfo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CheckLicensesResult
    {
        internal long PreviousCheckLicensesInfo;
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
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct app_component_info_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct application_info_t
    {
        internal long app_compat_list;
        internal long guid_list;
        internal long product_list;
        internal long app_list;
        internal long comp_list;
        internal int is_release;
        internal long ver;
        internal long name;
        internal int id;
        internal global::datetime_t app_info_date;
        internal int app_info_ver;
        internal long description;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct check_info_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct component_functionality_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct component_info_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct customer_information_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct key_additional_info_t
    {
        internal long m_dates;
        internal long m_integers;
        internal long m_strings;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct key_info_t
    {
        internal long m_image;
        internal long m_ticketHeaderPkcs7;
        internal long m_ticketHeaderJson;
        internal long m_additionalInfo;
        internal long m_purchaseOrder;
        internal long m_positionCode;
        internal int m_category;
        internal long m_parentSerNum;
        internal long m_partnerName;
        internal int m_partnerId;
        internal int m_salesChannel;
        internal long m_parentGuid;
        internal long m_requestGuid;
        internal long m_companyName;
        internal bool m_isUpgrade;
        internal int m_plPos;
        internal long m_plPosName;
        internal bool m_hasSupport;
        internal long m_description;
        internal long m_customerInfoDetailed;
        internal long m_subscriptionInfo;
        internal long m_customerInfo;
        internal long m_componentFunctionalityList;
        internal int m_marketSector;
        internal long m_supportInfo;
        internal long m_licenseInfo;
        internal long m_license_object_list;
        internal long m_productVersion;
        internal int m_productId;
        internal int m_appId;
        internal long m_productName;
        internal int m_licenseCount;
        internal global::eka.datetime_t m_expirationDate;
        internal int m_lifeSpan;
        internal long m_activationCode;
        internal long m_id;
        internal global::eka.datetime_t m_createDate;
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
        internal long reserve_license_needed;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct licensed_object_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct product_info_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct pub_key_info_t
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct simulate_info_t
    {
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
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ticket_id_t
    {
    }
}
