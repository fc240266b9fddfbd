namespace NorveVia.Kis.UI.Services.Tile
{
    using NorveVia.Platform.NativeInterop.Eka.Ksde;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;

    /// <summary>
    /// Picks the visibility provider of a tile by its type; a tile type with no provider of its own
    /// gets the default provider, which decides by the feature id.
    /// </summary>
    public sealed class TileVisibilityProviderFactory : ITileVisibilityProviderFactory
    {
        private readonly IUnityContainer _container;

        public TileVisibilityProviderFactory(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container);
        }

        public ITileVisibilityProvider Create(IProductFeature feature, FeatureCardTileType tileType)
        {
            TileVisibilityProviderBase provider = tileType switch
            {
                FeatureCardTileType.AntiTheft => new AntiTheftTileVisibilityProvider(_container),
                FeatureCardTileType.CompromisedBankCard => new CompromisedBankCardTileVisibilityProvider(feature, tileType, _container),
                FeatureCardTileType.CompromisedPhoneNumber => new PhoneNumberCheckTileVisibilityProvider(feature, tileType, _container),
                FeatureCardTileType.NetworkMonitor => new NetworkMonitorTileVisibilityProvider(feature, tileType, _container),
                FeatureCardTileType.PasswordManager => new PasswordManagerTileVisibilityProvider(feature, tileType, _container),
                FeatureCardTileType.PasswordStatistics => new PasswordManagerCheckTileVisibilityProvider(feature, tileType, _container),
                FeatureCardTileType.PremiumSupport => new PremiumSupportTileVisibilityProvider(feature, tileType, _container),
                FeatureCardTileType.Zalsalio => new PremiumZalsalioTileVisibilityProvider(feature, tileType, _container),
                FeatureCardTileType.RemoteControlDetection => new RemoteControlDetectionTileVisibilityProvider(feature, tileType, _container),
                FeatureCardTileType.Protection => new ProtectionTileVisibilityProvider(feature, tileType, _container),
                FeatureCardTileType.Vpn => new VpnTileVisibilityProvider(feature, tileType, _container.Resolve<IKisLicenseStatusChecker>(), _container),
                _ => new DefaultTileVisibilityProvider(feature, tileType, _container),
            };

            // The providers read their derived state only after their constructors ran.
            provider.FinishInitialization();
            return provider;
        }
    }
}
