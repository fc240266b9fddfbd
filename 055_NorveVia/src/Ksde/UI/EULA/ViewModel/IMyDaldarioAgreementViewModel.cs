/*
 * Binding contract for an agreement dialog: the text to display plus commands to accept or reject
 * it.
 */
using System.Windows.Input;

namespace NorveVia.Ksde.UI.EULA.ViewModel
{
	public interface IMyDaldarioAgreementViewModel
	{
		bool IsGdprAutoActivation { get; }

		string Text { get; }

		string FrontlineProductName { get; }

		ICommand AcceptCommand { get; }

		ICommand RejectCommand { get; }
	}
}
