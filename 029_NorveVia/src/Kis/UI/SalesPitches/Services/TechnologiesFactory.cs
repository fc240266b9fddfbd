/*
 * Builds the full list of AI technology tile view models from eight injected factories. The
 * constructor checks each factory and captures all of them in one lambda, and CreateTechnologies
 * runs that lambda.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using NorveVia.Kis.UI.SalesPitches.Services.Interfaces;
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.SalesPitches.ViewModels.Technologies;

namespace NorveVia.Kis.UI.SalesPitches.Services
{
    /// <summary>
    /// Фабрика технологий ИИ есть для того, чтобы во всех местах, где нужны команды, не надо было знать порядок их расположения и состав
    /// </summary>
    [UsedImplicitly]
    public sealed class TechnologiesFactory : ITechnologiesFactory
    {
        /// <summary>
        /// The only place the injected factories are kept. They are reached solely through this
        /// closure.
        /// </summary>
        private readonly Func<BaseAiTechnologyViewModel[]> _innerTechnologiesFactory;

        public TechnologiesFactory(
            Func<MainAiTechnologyViewModel> mainAiTechnologyViewModelFactory,
            Func<WebAiTechnologyViewModel> browseTheWebAiProtectionViewModelFactory,
            Func<AppsAiTechnologyViewModel> appsMisbehaveAiProtectionViewModelFactory,
            Func<FilesAiTechnologyViewModel> workWithFilesAiProtectionViewModelFactory,
            Func<SafeMoneyAiTechnologyViewModel> safeMoneyTechnologyViewModelFactory,
            Func<SafeKidsAiTechnologyViewModel> safeKidsAiProtectionViewModelFactory,
            Func<WhoCallsAiTechnologyViewModel> whoCallsAiProtectionViewModelFactory,
            Func<ZalsalioAiTechnologyViewModel> efficiencyAiProtectionViewModelFactory)
        {
            // Each factory is checked here, at construction, before the lambda below captures it,
            // rather than when CreateTechnologies first runs.
            Guard.EnsureArgumentIsNotNull(mainAiTechnologyViewModelFactory);
            Guard.EnsureArgumentIsNotNull(browseTheWebAiProtectionViewModelFactory);
            Guard.EnsureArgumentIsNotNull(appsMisbehaveAiProtectionViewModelFactory);
            Guard.EnsureArgumentIsNotNull(workWithFilesAiProtectionViewModelFactory);
            Guard.EnsureArgumentIsNotNull(safeMoneyTechnologyViewModelFactory);
            Guard.EnsureArgumentIsNotNull(safeKidsAiProtectionViewModelFactory);
            Guard.EnsureArgumentIsNotNull(whoCallsAiProtectionViewModelFactory);
            Guard.EnsureArgumentIsNotNull(efficiencyAiProtectionViewModelFactory);

            // Callers receive the items in this order. Zalsalio comes before WhoCalls here, unlike in
            // the constructor parameters, so reordering the parameters does not change it.
            _innerTechnologiesFactory = () =>
                new BaseAiTechnologyViewModel[]
                {
                    mainAiTechnologyViewModelFactory(),
                    browseTheWebAiProtectionViewModelFactory(),
                    appsMisbehaveAiProtectionViewModelFactory(),
                    workWithFilesAiProtectionViewModelFactory(),
                    safeMoneyTechnologyViewModelFactory(),
                    safeKidsAiProtectionViewModelFactory(),
                    efficiencyAiProtectionViewModelFactory(),
                    whoCallsAiProtectionViewModelFactory()
                };
        }

        /// <summary>
        /// Every call invokes all eight factories again and returns a new eight-element array, so
        /// changing one result does not affect the next. Indexes follow the initializer: 0 is the
        /// main tile, 6 is the Zalsalio tile built by efficiencyAiProtectionViewModelFactory, and 7
        /// is the WhoCalls tile.
        /// </summary>
        public BaseAiTechnologyViewModel[] CreateTechnologies()
        {
            return _innerTechnologiesFactory();
        }
    }
}
