/*
 * Adapts ProductEnvironment to ILegacyDbSource by returning its reports SQLite database path.
 */
namespace NorveVia.Kis.UI.Services
{
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Framework.Guards;

    public sealed class LegacyDbSource : ILegacyDbSource
    {
        private readonly ProductEnvironment _productEnvironment;

        public LegacyDbSource(ProductEnvironment productEnvironment)
        {
            Guard.ArgumentIsNotNull(productEnvironment);
            _productEnvironment = productEnvironment;
        }

        public string ReportsSqLiteDatabasePath()
        {
            // Read on every call rather than captured at construction.
            return _productEnvironment.ReportsSqLiteDatabasePath;
        }
    }
}
