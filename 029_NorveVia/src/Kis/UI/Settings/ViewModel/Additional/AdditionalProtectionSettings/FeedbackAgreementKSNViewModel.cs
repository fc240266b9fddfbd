using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Additional.AdditionalProtectionSettings;

/// <summary>
/// The KSN agreement page: the agreement text, read once when the page is built.
/// </summary>
public sealed class FeedbackAgreementKSNViewModel : BaseViewModel
{
	public FeedbackAgreementKSNViewModel(AgreementsManager agreementsManager)
	{
		Guard.ArgumentIsNotNull(agreementsManager, null, "agreementsManager");
		Text = agreementsManager.GetAgreementText(AgreementType.Ksn);
	}

	public string Text { get; }
}
