/*
 * Holds the settings for a Ucp connection chat: an optional feature, the registration scenario,
 * whether to go back on completion, and an action to run on completion. All constructors chain
 * into the four-argument one. They pick ConnectFromFeature when given a feature and ManualConnect
 * otherwise. OnComplete logs, then invokes the stored action.
 */
using System;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Common.Log;

namespace NorveVia.Platform.UI.Shell.Ucp.Chat
{
	public sealed class UcpConnectionChatParameters
	{
		/// <summary>
		/// Goes back on complete by default, unlike the overloads that take an action, where the
		/// default is false.
		/// </summary>
		public UcpConnectionChatParameters()
			: this(EmptyCompleteAction, true)
		{
		}

		public UcpConnectionChatParameters(FeatureId? featureId)
			: this(featureId, EmptyCompleteAction, true)
		{
		}

		public UcpConnectionChatParameters(Action onCompleteAction, bool shouldGoBackOnComplete = false)
			: this(
				default(FeatureId?), UcpRegistrationScenario.ManualConnect,
				onCompleteAction, shouldGoBackOnComplete)
		{
		}

		public UcpConnectionChatParameters(FeatureId? featureId, Action onCompleteAction, bool shouldGoBackOnComplete = false)
			: this(featureId, UcpRegistrationScenario.ConnectFromFeature,
				onCompleteAction, shouldGoBackOnComplete)
		{
		}

		public UcpConnectionChatParameters(FeatureId? featureId, UcpRegistrationScenario scenario, Action onCompleteAction, bool shouldGoBackOnComplete = false)
		{
			// A null action is replaced with the logging-only one, so OnComplete always has a
			// delegate to call.
			_onCompleteAction = onCompleteAction ?? EmptyCompleteAction;

			UcpRegistrationScenario = scenario;
			Feature = featureId;
			ShouldGoBackOnComplete = shouldGoBackOnComplete;
		}

		public FeatureId? Feature { get; }

		public UcpRegistrationScenario UcpRegistrationScenario { get; }

		public bool ShouldGoBackOnComplete { get; }

		public void OnComplete()
		{
			Trace.TraceInformation($"Ucp connection from {Feature} has successfully finished. Navigating to feature.");
			_onCompleteAction();
		}

		private static void EmptyCompleteAction()
		{
			Trace.TraceInformation($"Ucp connection chat complete");
		}

		private readonly Action _onCompleteAction;
		private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.UcpRegistrationChat);
	}
}
