/*
 * Creates the feedback confirmation for a requested type, or no confirmation at all. Create
 * resolves IUserExperience from the container and takes its feature-disabling sender for
 * DisableSafeMoney, or its general sender for every other type. A DisableSafeMoney request whose
 * sender cannot send is traced and answered with None. Otherwise the view model is resolved with
 * the type and sender injected, wrapped in a confirmation, and returned as Some.
 */
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel
{
    /// <summary>
    /// Creator for SafeBankingConfirmation.
    /// </summary>
    public class SafeBankingFeedbackConfirmationFactory
    {
        /// <summary>
        /// SafeBankingConfirmationFactory class constructor.
        /// </summary>
        /// <param name="container">The dependency injection container.</param>
        public SafeBankingFeedbackConfirmationFactory(IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(container);
            _container = container;
        }

        /// <summary>
        /// The method creates SafeBankingConfirmation based in passed type.
        /// </summary>
        /// <param name="type">The type of SafeBankingConfirmation.</param>
        /// <returns>SafeBankingConfirmation.</returns>
        public Option<SafeBankingFeedbackConfirmation> Create(SafeBankingFeedbackConfirmationType type)
        {
            var eka = _container.Resolve<IUserExperience>();
            IFeedbackSender sender = type == SafeBankingFeedbackConfirmationType.DisableSafeMoney
                ? eka.GetFeedbackSenderForFeatureDisabling()
                : eka.GetFeedbackSenderForGeneralFeedback();

            Guard.IsNotNull(sender, "sender must be not null.");

            // Only DisableSafeMoney stops here; other types still get a confirmation when sending
            // is blocked, and the view model's send command checks the sender again.
            if (!sender.CanSendFeedback() && type == SafeBankingFeedbackConfirmationType.DisableSafeMoney)
            {
                Tracer.TraceInformation("Cannot send feedback, because feedback limit is exceeded.");
                return Option.None<SafeBankingFeedbackConfirmation>();
            }

            // The overrides are bound to the view model type, so type and sender replace only its
            // constructor arguments while its other dependencies come from the container.
            var viewModel = _container.Resolve<SafeBankingFeedbackConfirmationViewModel>(
                new ResolverOverride[]
                {
                    new DependencyOverrides
                    {
                        {typeof(SafeBankingFeedbackConfirmationType), type },
                        {typeof(IFeedbackSender), sender }
                    }.OnType<SafeBankingFeedbackConfirmationViewModel>()
                });

            // Handing over the view model built above makes the confirmation wrap that instance,
            // which carries the chosen type and sender.
            var confirmation = _container.Resolve<SafeBankingFeedbackConfirmation>(
                new ResolverOverride[]
                {
                    new DependencyOverride<SafeBankingFeedbackConfirmationViewModel>(viewModel),
                });
            return Option.Some(confirmation);
        }

        #region Private

        private readonly IUnityContainer _container;
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeMoney");
        #endregion
    }
}
