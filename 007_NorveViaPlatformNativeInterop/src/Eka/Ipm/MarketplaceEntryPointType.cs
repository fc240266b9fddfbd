namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// MarketplaceEntryPointType describes the marketplace entry point type
    /// </summary>
    public enum MarketplaceEntryPointType : uint
    {
        /// <summary>Default</summary>
        Default = 0,

        /// <summary>Entry point is Icon</summary>
        Icon = 1,

        /// <summary>Entry point is Menu</summary>
        Menu = 2,
    };
}
