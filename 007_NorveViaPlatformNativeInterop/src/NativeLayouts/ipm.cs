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
    // Inferred layout: MarketplaceProductOfferBase's 1152 bytes, then this record's fields in the order it reads them.
    [StructLayout(LayoutKind.Explicit)]
    public unsafe partial struct MarketplaceProductOffer
    {
        [FieldOffset(1152)] internal global::eka.types.fb a;
        [FieldOffset(1184)] internal long b;
        [FieldOffset(1200)] internal byte c;
        [FieldOffset(1201)] internal byte d;
        [FieldOffset(1202)] internal byte e;
    }
    // Inferred layout (no native header is here): the offer's fields after CustomizableItem's 36 bytes, in
    // the order MarketplaceProductOfferBase reads them; a text takes 32 bytes, a list 16, an optional its
    // value and an 8-byte has-value slot.
    [StructLayout(LayoutKind.Explicit)]
    public unsafe partial struct MarketplaceProductOfferBase
    {
        [FieldOffset(36)] internal global::eka.types.ei a;
        [FieldOffset(68)] internal global::eka.types.ei b;
        [FieldOffset(100)] internal global::eka.types.ei c;
        [FieldOffset(132)] internal global::eka.types.ei d;
        [FieldOffset(164)] internal global::eka.types.ei e;
        [FieldOffset(196)] internal global::eka.types.ei f;
        [FieldOffset(228)] internal global::eka.types.ei g;
        [FieldOffset(260)] internal global::eka.types.ei h;
        [FieldOffset(292)] internal global::eka.types.ei i;
        [FieldOffset(324)] internal global::eka.types.ei j;
        [FieldOffset(356)] internal int k;
        [FieldOffset(360)] internal int l;
        [FieldOffset(364)] internal global::eka.types.ei m;
        [FieldOffset(396)] internal global::eka.types.ei n;
        [FieldOffset(428)] internal long o;
        [FieldOffset(444)] internal long p;
        [FieldOffset(460)] internal long q;
        [FieldOffset(476)] internal byte r;
        [FieldOffset(580)] internal global::eka.types.ei s;
        [FieldOffset(612)] internal global::eka.types.ei t;
        [FieldOffset(644)] internal global::eka.types.ei u;
        [FieldOffset(676)] internal global::eka.types.ei v;
        [FieldOffset(708)] internal byte w;
        [FieldOffset(780)] internal byte x;
        [FieldOffset(852)] internal long y;
        [FieldOffset(868)] internal byte z;
        [FieldOffset(924)] internal byte aa;
        [FieldOffset(1052)] internal global::eka.bnx ab;
        [FieldOffset(1054)] internal byte ac;
        [FieldOffset(1056)] internal global::eka.types.ei ad;
        [FieldOffset(1088)] internal global::eka.types.ei ae;
        [FieldOffset(1120)] internal global::eka.types.ei af;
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
    // Inferred layout: NotificationSchedule's two 4-byte counts, then this record's fields in the order it reads
    // them (texts 32 bytes, lists 16, the drive-space trigger's one 4-byte field).
    [StructLayout(LayoutKind.Explicit)]
    public unsafe partial struct NotificationScheduleV2
    {
        [FieldOffset(8)] internal global::eka.types.fb a;
        [FieldOffset(40)] internal global::eka.types.fb b;
        [FieldOffset(72)] internal long c;
        [FieldOffset(88)] internal int d;
        [FieldOffset(96)] internal long e;
        [FieldOffset(112)] internal long f;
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
