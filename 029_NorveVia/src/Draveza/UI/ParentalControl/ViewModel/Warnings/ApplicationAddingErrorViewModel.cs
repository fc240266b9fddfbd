/*
 * Empty view model that only gives the error view a data context.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Warnings
{
	class ApplicationAddingErrorViewModel : BaseViewModel
	{
	}
}
