/*
 * Creates the challenge-response service inside the finalization-stage continuation, and only when
 * some encryption is available. Once created, it copies the service's HasActiveChallengeResponses
 * into its own property and raises StateChanged on every change. Until then,
 * HasActiveChallengeResponses stays false.
 */
using System;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Encryption
{
	public class ChallengeResponseServiceProxy
	{
		/// <summary>
		/// Starts with an empty handler, so raising it needs no null check.
		/// </summary>
		public event Action StateChanged = () => { };
		private IChallengeResponseService _challengeResponseService;

		public ChallengeResponseServiceProxy(
			FinalizationActionsStageBase finalizationActionsStage,
			Func<IEncryptionAvailabilityChecker> encryptionInstallationCheckerFactory,
			Func<IChallengeResponseService> challengeResponseServiceFactory)
		{
			Guard.ArgumentIsNotNull(finalizationActionsStage, nameof(finalizationActionsStage));
			Guard.ArgumentIsNotNull(challengeResponseServiceFactory, nameof(challengeResponseServiceFactory));

			finalizationActionsStage.ContinueWith(
				() =>
				{
					// it's better to register CRS only if encryption service is available to prevent
					// unwanted components instantiation
					var encryptionInstallationChecker = encryptionInstallationCheckerFactory.Invoke();
					if (encryptionInstallationChecker.IsAnyEncryptionAvailable)
					{
						var challengeResponseService = challengeResponseServiceFactory.Invoke();
						_challengeResponseService = challengeResponseService;
						// The delegate given to WeakEventHandler.Wrap removes the handler from
						// this same service instance.
						_challengeResponseService.ActiveChallengeResponsesChanged
							+= WeakEventHandler.Wrap(
								OnActiveChallengeResponsesChanged,
								eh => challengeResponseService.ActiveChallengeResponsesChanged -= eh);
						// Reads the flag once right away, so the current value is picked up
						// without waiting for a change.
						OnActiveChallengeResponsesChanged();
					}
				});
		}

		public bool HasActiveChallengeResponses { get; private set; }

		private void OnActiveChallengeResponsesChanged()
		{
			HasActiveChallengeResponses = _challengeResponseService.HasActiveChallengeResponses;
			StateChanged();
		}
	}
}
