namespace NorveVia.UI.Framework.UiKit
{
    /// <summary>
    /// Names of the trace components of the UI kit.
    /// </summary>
    public static class UIKitComponentTracers
    {
        public static readonly string Diagnostics = "UIKit.Diagnostics";

        public static readonly string Navigation = "UIKit.Navigation";
    }
}
