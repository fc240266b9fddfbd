/*
 * Supplies product names during migration from the startup parameters. The general and localized
 * lookups return the current product's name, while the tier lookup returns the target product's
 * name.
 */
using NorveVia.Kis.UI.Common;
using System;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Visuals.Interfaces;

namespace NorveVia.Kis.UI.Shell.Migration
{
    public sealed class MigrationProductNameProvider : IProductNameProvider, ILocalizedProductNameProvider, IProductNameForTierProvider
    {
        /// <summary>
        /// Starts with an empty handler so raising it needs no null check; this class itself never
        /// raises it.
        /// </summary>
        public event EventHandler ProductNameChanged = (_, _) => {};

        public MigrationProductNameProvider(MigrationShellStartupParameters migrationShellStartupParameters)
        {
            _migrationShellStartupParameters = migrationShellStartupParameters;
        }

        public string GetProductName() => _migrationShellStartupParameters.CurrentProductName;

        public string GetProductName(ProductNameSettings settings) => _migrationShellStartupParameters.CurrentProductName;

        private readonly MigrationShellStartupParameters _migrationShellStartupParameters;

        /// <summary>
        /// The tier is ignored and the product is always reported as supported, e.g. any tier
        /// returns the target name with true.
        /// </summary>
        public string GetProductName(ProductNameSettings settings, uint tier, out bool isProductSupported)
        {
            isProductSupported = true;
            return _migrationShellStartupParameters.TargetProductName;
        }
    }
}
