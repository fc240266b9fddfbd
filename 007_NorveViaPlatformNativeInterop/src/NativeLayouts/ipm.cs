// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ipm
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ABTestMarketplaceEntryPointSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ApplicationAction
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BackgroundImage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BalloonNotification
    {
        internal long notification_id;
        internal long content_id;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct BalloonSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Button
    {
        internal global::product_platform.ipm.CustomizableItem item;
        internal long name;
        internal long target;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CustomToast
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct DriveSpaceTrigger
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct EndOfLicensePage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExtendApplicationButtonSettings
    {
        internal Button button;
        internal int button_id;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ExtendLicenseContent
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FrwTrialOfferBlock
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FrwTrialOfferSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct FrwTrialOfferTierSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IExtendLicenseContentAsyncCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct IFilteringParamsUpdateCallback
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceBundleProductOffer
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceBundleProductOfferBase
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceBundleProductOfferPromo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceProductAgreements
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceProductOffer
    {
        internal byte e;
        internal byte d;
        internal byte c;
        internal long b;
        internal long a;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceProductOfferBase
    {
        internal long af;
        internal long ae;
        internal long ad;
        internal byte ac;
        internal long ab;
        internal long aa;
        internal long z;
        internal long y;
        internal long x;
        internal long w;
        internal long v;
        internal long u;
        internal long t;
        internal long s;
        internal long r;
        internal long q;
        internal long p;
        internal long o;
        internal long n;
        internal long m;
        internal int l;
        internal int k;
        internal long j;
        internal long i;
        internal long h;
        internal long g;
        internal long f;
        internal long e;
        internal long d;
        internal long c;
        internal long b;
        internal long a;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceProductOfferNotificationSchedule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceProductOfferPromo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceProductPopup
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceProductSystemRequirements
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MarketplaceSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MessageBoxNotification
    {
        internal long content_id;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MoreButton
    {
        internal Button button;
        internal long color;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationSchedule
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct NotificationScheduleV2
    {
        internal long f;
        internal long e;
        internal long d;
        internal long c;
        internal long b;
        internal long a;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Page
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct Recommendation
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RecommendationCustomization
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RecommendationPromoPage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RegretPage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RetailToSubscription
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RetailToSubscriptionFirstRunWizard
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct RetailToSubscriptionUserProfile
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SidebarButtonSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct SupportChatLinkSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct TryTierButton
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UcpSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct UpgradeProtectionPage
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VerCheck
    {
        internal long dist_parts;
        internal long salt;
        internal long public_key_;
        internal long internal_product_name;
        internal long distributive_execution_arguments;
        internal long distributive_download_url;
        internal long application_version;
    }
}
