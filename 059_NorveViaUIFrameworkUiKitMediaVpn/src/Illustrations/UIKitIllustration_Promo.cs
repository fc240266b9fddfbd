namespace NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations
{
    /// <summary>
    /// The Promo illustrations, in the order the metadata registrar lists them; zero is UIKitUnset.
    /// </summary>
    public enum UIKitIllustration_Promo
    {
        UIKitUnset = 0,
        IpProtection = 1,
        RegionSelection = 2,
        Slide1 = 3,
        Slide2 = 4,
        Slide3 = 5,
        WhatsNew = 6,
    }
}
