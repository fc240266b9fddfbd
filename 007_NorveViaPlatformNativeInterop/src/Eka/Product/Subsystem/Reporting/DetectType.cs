/*
 * Detection kinds in numbered groups. An explicit value starts each group and the members after it
 * count up, so Packed is 7, Anomaly is 24 and Suspicion is 52.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    public enum DetectType
    {
        Unknown,

        Virware,

        Trojware,

        MaliciousTools,

        Adware,

        Pornware,

        Riskware,

        Packed,

        Xfiles = 20,

        Software,

        Hidden,

        Pupware,

        Anomaly,

        Undetect = 30,

        Banner = 40,

        Attack = 50,

        Registry,

        Suspicion,

        Vulnerability = 60,

        Phishing = 70,

        Attachment = 80,

        Urgent = 90,

        SuspicUrl = 100,

        Behavioral = 110,

        /// <summary>
        /// DangerUrl opens a block at 10000, so FakeShopsUrl is 10008.
        /// </summary>
        DangerUrl = 10000,

        KPSNBlacklist,

        KPSNWhitelist,

        MaliciousUtil,

        MaliciousUrl,

        AdwareWmuf,

        RiskwareWmuf,

        WebAv,

        FakeShopsUrl
    }
}
