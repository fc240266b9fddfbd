namespace NorveVia.Platform.NativeInterop.WebControl.Manageability
{
    /// <summary>
    /// Категории контента для API WebControl.
    /// </summary>
    public enum ContentCategories
    {
        /// <summary>
        /// Banners is 0x200, a single bit, while Other is zero, so Other is the value when no
        /// category bit is set.
        /// </summary>
        Banners = unchecked ((int) 0x200u),
        Other = unchecked ((int) 0x0u),
    }
}
