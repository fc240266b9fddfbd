/*
 * Sealed document counter view model that passes its counter type and unsigned count unchanged to
 * the generic CounterViewModel base.
 */
using NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;

namespace NorveVia.Kis.UI.PremiumServices.ViewModel.Zalsalio
{
	public sealed class DocumentCounterViewModel:CounterViewModel<DocumentCounterType>
	{
		public DocumentCounterViewModel(DocumentCounterType counterType, uint count) : base(counterType, count)
		{
		}
	}
}
