namespace NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations
{
    /// <summary>
    /// The Common illustrations, in the order the metadata registrar lists them; zero is UIKitUnset.
    /// </summary>
    public enum UIKitIllustration_Common
    {
        UIKitUnset = 0,
        ConnectionFail = 1,
        ConnectionSuccess = 2,
    }
}
