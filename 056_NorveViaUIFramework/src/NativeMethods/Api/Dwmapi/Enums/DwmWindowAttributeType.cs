namespace NorveVia.UI.Framework.NativeMethods.Api.Dwmapi.Enums;

/// <summary>DWMWINDOWATTRIBUTE.</summary>
public enum DwmWindowAttributeType
{
    /// <summary>The window bounds without the invisible resize border and shadow (a RECT).</summary>
    DWMWA_EXTENDED_FRAME_BOUNDS = 9
}
