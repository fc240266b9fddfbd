/*
 * Shows an alert about incompatible software that was found and turns the user's choice into a
 * result code written into the AskObjectAction structure, which the base class takes from the
 * alert context. Two commands write result codes and a third opens a help link. The severity and
 * the software count are read from the same structure.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel.IncompatibleSoftware
{
	using System.Windows.Input;
	using Platform.NativeInterop.Enums.Avengine;
	using Platform.NativeInterop.Structs;
	using Platform.UI.Shell.Services;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Platform.Services.Alerts;
	using NorveVia.UI.Platform.Services.Alerts.ViewModel;

	public class IncompatibleSoftwareFoundAlertViewModel : AskObjectActionAlertViewModelBase<IncompatibleSoftwareFoundAlert>
	{
		public IncompatibleSoftwareFoundAlertViewModel(
			IParameterizedAlertContext<IncompatibleSoftwareFoundAlert> parameterizedAlertContext,
			ProductType productType,
			InformationCommandFactory informationCommandFactory)
			: base(parameterizedAlertContext)
		{
			Guard.ArgumentIsNotNull(informationCommandFactory, nameof(informationCommandFactory));

			ProductType = productType;

			ShowWizardCommand = new AlertCommand(ParameterizedAlertContext, () => AskObjectAction.ResultAction = (uint)ObjectActionResult.ActionAgreeDefaultOption);
			SkipCommand = new AlertCommand(ParameterizedAlertContext, () => AskObjectAction.ResultAction = (uint)ObjectActionResult.ActionGroupButton3);
			ShowMoreInfoCommand = informationCommandFactory.GetHelpSetDebuggerPrivilegeAlertLinkCommand(AskObjectAction);
		}

		/// <summary>
		/// The raw DetectDanger value is cast to the enum. Infected and Suspicious give Medium, and
		/// every other value gives Low, including a number outside the enum.
		/// </summary>
		public override AlertSeverity Severity =>
			(DetectDanger)AskObjectAction.DetectDanger switch
			{
				DetectDanger.Infected    => AlertSeverity.Medium,
				DetectDanger.Suspicious  => AlertSeverity.Medium,
				_                        => AlertSeverity.Low
			};

		/// <summary>
		/// This is read from the structure on each get rather than copied at construction.
		/// </summary>
		public uint SoftwareCount => AskObjectAction.softwareCount;

		public ProductType ProductType { get; private set; }

		public ICommand ShowWizardCommand { get; private set; }

		public ICommand SkipCommand { get; private set; }

		public ICommand ShowMoreInfoCommand { get; }
	}
}
