/*
 * Builds agreement view models through the Unity container and supplies per-call values as
 * resolver overrides. Each public method picks a view model type and the handler interface it
 * expects, then passes any extra overrides to the shared generic Create. Create adds the handler
 * and a product name and resolves the view model, while the container's own registrations fill the
 * other constructor dependencies.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using System.Collections.Generic;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Common.Statistic.UiEventStatistics;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
    public sealed class AgreementFactory
    {
        private readonly IUnityContainer _unityContainer;
        private readonly IProductNameProvider _productNameProvider;

        public AgreementFactory(IUnityContainer unityContainer, IProductNameProvider productNameProvider)
        {
            Guard.ArgumentIsNotNull(unityContainer, nameof(unityContainer));
            Guard.ArgumentIsNotNull(productNameProvider, nameof(productNameProvider));

            _unityContainer = unityContainer;
            _productNameProvider = productNameProvider;
        }

        /// <summary>
        /// The bool override supplies isGdpr = false to the EULA constructor, so the plain EULA
        /// needs only the read checkbox before it can be accepted.
        /// </summary>
        public EulaAgreementViewModel CreateEula(IRejectableAgreementAcceptanceCommandsHandler handler, string productName = null)
            => Create<EulaAgreementViewModel, IRejectableAgreementAcceptanceCommandsHandler>(handler, productName,
                new DependencyOverride<bool>(false));

        /// <summary>
        /// This builds the same view model as CreateEula, but the override sets isGdpr = true, so
        /// the terms-of-usage checkbox is also required before accepting.
        /// </summary>
        public EulaAgreementViewModel CreateGdprEula(IRejectableAgreementAcceptanceCommandsHandler handler, string productName = null)
            => Create<EulaAgreementViewModel, IRejectableAgreementAcceptanceCommandsHandler>(handler, productName,
                new DependencyOverride<bool>(true));

        public GdprDpdpAgreementViewModel CreateGdprDpdp(IAgreementAcceptanceCommandsHandler handler, string productName = null)
            => Create<GdprDpdpAgreementViewModel, IAgreementAcceptanceCommandsHandler>(handler, productName);

        /// <summary>
        /// The agreement type is passed as a typed override, so the container fills the view
        /// model's BrinenoAgreementType dependency with it.
        /// </summary>
        public GdprBrinenoAgreementViewModel CreateGdprBrineno(ISkippableAgreementAcceptanceCommandsHandler handler, BrinenoAgreementType brinenoAgreementType, string productName = null)
            => Create<GdprBrinenoAgreementViewModel, ISkippableAgreementAcceptanceCommandsHandler>(handler, productName,
                new DependencyOverride<BrinenoAgreementType>(brinenoAgreementType));

        public GdprKsnAgreementViewModel CreateGdprKsn(ISkippableAgreementAcceptanceCommandsHandler handler, string productName = null)
            => Create<GdprKsnAgreementViewModel, ISkippableAgreementAcceptanceCommandsHandler>(handler, productName);

        public GdprMarketingAgreementViewModel CreateGdprMarketing(ISkippableAgreementAcceptanceCommandsHandler handler, string productName = null)
            => Create<GdprMarketingAgreementViewModel, ISkippableAgreementAcceptanceCommandsHandler>(handler, productName);

        private TViewModel Create<TViewModel, THandler>(THandler handler, string productName, params ResolverOverride[] resolverOverrides)
            where TViewModel : BaseAgreementViewModel
            where THandler : IAgreementAcceptanceCommandsHandler
        {
            // The caller's overrides come first, then the handler and then the product name as the
            // string override. The handler is typed as THandler so that it matches the interface
            // the view model constructor declares.
            var parameters = new List<ResolverOverride>(resolverOverrides)
            {
                new DependencyOverride<THandler>(handler),
                new DependencyOverride<string>(GetProductName(productName))
            };

            return _unityContainer.Resolve<TViewModel>(parameters.ToArray());
        }

        /// <summary>
        /// A null productName falls back to the provider, while an empty string is kept as given.
        /// For example, CreateGdprKsn(h) resolves with the provider's name, but CreateGdprKsn(h,
        /// "X") uses "X".
        /// </summary>
        private string GetProductName(string productName) => productName ?? _productNameProvider.GetProductName();
    }
}
