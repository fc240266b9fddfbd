using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Agreements;
using FeatureSet = NorveVia.UI.Core.Agreements.FeatureSet;
using NorveVia.UI.Core.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using Optional = NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using System.IO;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
	/// <summary>
	/// Chat message that shows the child-protection agreement and offers accept, decline, back and
	/// cancel. Interrupt confirmation goes to the optional inner handler.
	/// </summary>
	[UiEventStatistics]
	public sealed class BrinenoAgreementMessageItem : MessageItem, IConfirmChatInterrupt
	{
		public BrinenoAgreementMessageItem(
            BrinenoAgreementType brinenoAgreementType,
            AgreementsManager agreementsManager,
            Func<IProductNameProvider> productNameProvider,
            Func<IProductNameForTierProvider> productNameForTierProvider,
            Optional.Option<IConfirmChatInterrupt> confirmChatInterrupt,
            string customAgreementPath,
            uint tierId,
            FeatureSet targetFeatureSet,
            Optional.Option<IWizardViewModel> wizardViewModel)
		{
			Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));
			Guard.ArgumentIsNotNull(productNameProvider, nameof(productNameProvider));
			Guard.ArgumentIsNotNull(confirmChatInterrupt, nameof(confirmChatInterrupt));
			Guard.ArgumentIsNotNull(productNameForTierProvider, nameof(productNameForTierProvider));

			_confirmChatInterrupt = confirmChatInterrupt;

			Tracer.TraceInformation($"TierId: {tierId}");
			// A tier id of 0 uses the general product name. Any other value uses the name for that
			// tier.
			if (tierId == 0)
			{
				TierName = productNameProvider().GetProductName();
			}
			else
			{
				TierName = productNameForTierProvider().GetProductName(ProductNameSettings.None, tierId, out _);
			}

			// The agreement text is read once here and does not change afterwards.
			Text = GetAgreementText(agreementsManager, customAgreementPath, targetFeatureSet);
			BrinenoAgreementType = brinenoAgreementType;
			Tracer.TraceInformation($"BrinenoAgreementType: {BrinenoAgreementType}");

			// Only these two agreement types are expected. Any other type fails the assertion.
			Guard.Assert(BrinenoAgreementType.In(BrinenoAgreementType.LicenseRestrictionsAndBrinenoIntegration, BrinenoAgreementType.BrinenoIntegration), $"Unexpected agreement type '{BrinenoAgreementType}'");
			
			// Each command is enabled only while its matching callback is set.
			AcceptCommand = new DelegateCommand(() => OnAccept(), () => OnAccept != null);
			RejectCommand = new DelegateCommand(() => OnReject(), () => OnReject != null);
            BackCommand = new DelegateCommand(() => OnBack(), () => CanBack);
			CancelCommand = new DelegateCommand(() =>
			{
				OnCancel();
				// OnCancel runs before the wizard itself is cancelled.
				wizardViewModel.Value.Cancel();
			},
                () => CanCancel);
		}

		public bool CanBack => OnBack != null;
        public bool CanCancel => OnCancel != null;

        public BrinenoAgreementType BrinenoAgreementType { get; }
		public string TierName { get; }
		public string Text { get; }
		public ICommand AcceptCommand { get; }
		public ICommand RejectCommand { get; }
		public ICommand BackCommand { get; }
		public ICommand CancelCommand { get; }
		public Action OnAccept { get; set; }
		public Action OnReject { get; set; }
        public Action OnBack { get; set; }
		public Action OnCancel { get; set; }

        public const string CustomAgreementPathParameterName = "customAgreementPath";
        public const string TierIdParameterName = "tierId";
		public const string TargetFeatureSetParameterName = "targetFeatureSet";
		
		/// <summary>
		/// With no inner handler, no confirmation is asked for cancel or exit.
		/// </summary>
		public bool ShouldConfirmCancel => _confirmChatInterrupt.LiftToNullable(interrupt => interrupt.ShouldConfirmCancel) ?? false;
		public bool ShouldConfirmExit => _confirmChatInterrupt.LiftToNullable(interrupt => interrupt.ShouldConfirmExit) ?? false;

		public ChatConfirmationObject GetConfirmationObject() =>
			_confirmChatInterrupt.Lift(interrupt => interrupt.GetConfirmationObject()).UnwrapOrCreate(
				() => new ChatConfirmationObject(ConfirmationType.None));

		/// <summary>
		/// With no inner handler, the default ExitBehaviour is returned.
		/// </summary>
		public ExitBehaviour OnExit(bool isOnWindowClose) =>
			_confirmChatInterrupt.LiftToNullable(interrupt => interrupt.OnExit(isOnWindowClose)).GetValueOrDefault();

		public void OnContinueScenario() => _confirmChatInterrupt.Do(interrupt => interrupt.OnContinueScenario());

		/// <summary>
		/// With no inner handler, closing the window is allowed.
		/// </summary>
		public bool OnWindowClose() => _confirmChatInterrupt.LiftToNullable(interrupt => interrupt.OnWindowClose()) ?? true;


		/// <summary>
		/// The custom file is used only when its path is non-blank and the file exists. Otherwise
		/// the edition's text for the feature set is used.
		/// </summary>
		private string GetAgreementText(AgreementsManager agreementsManager, string customAgreementPath, FeatureSet featureSet)
		{
			if (string.IsNullOrWhiteSpace(customAgreementPath) ||
			    !File.Exists(customAgreementPath))
			{
				Tracer.TraceInformation($"Get agreement text for feature set {featureSet}");
				return agreementsManager.GetAgreementTextForFeatureSet(featureSet, AgreementType.Brineno);
			}

			try
			{
				Tracer.TraceInformation("Get agreement text from custom path");

				return File.ReadAllText(customAgreementPath);
			}
			catch (Exception e)
			{
				// A read failure is passed to the exception policy, and the method then returns an
				// empty text.
				ExceptionPolicy.ProcessExceptionInViewModel(e, null);
            }

			return string.Empty;
        }

		private readonly Optional.Option<IConfirmChatInterrupt> _confirmChatInterrupt;
	}
}
