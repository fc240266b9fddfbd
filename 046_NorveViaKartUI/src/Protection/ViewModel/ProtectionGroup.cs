namespace NorveVia.Kart.UI.Protection.ViewModel
{
    /// <summary>
    /// Group of protection components on the protection and promo pages; the members are those the
    /// components loader, the promoted-groups provider and the group view models use.
    /// </summary>
    public enum ProtectionGroup
    {
        Essential,
        SecurityControl,
        DetectionAndResponse,
        Antimalware,
        Additional,
        Advanced,
        Encryption_Home,
        Encryption_Bussiness
    }
}
