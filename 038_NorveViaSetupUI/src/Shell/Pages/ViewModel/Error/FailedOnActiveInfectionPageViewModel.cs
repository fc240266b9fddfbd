/*
 * Backs a page that reads one required IsInfectionAssured flag from the page model at
 * construction. It offers three commands, each submitting a fixed action id ("Close", "Support" or
 * "LearnMore") through SubmitAction.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.Setup.UI.Services;
using NorveVia.Setup.UI.Shell.Pages.ViewModel.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Error
{
    public sealed class FailedOnActiveInfectionPageViewModel : BaseWpfPageViewModel
    {
        public FailedOnActiveInfectionPageViewModel([NotNull] IActionCallback callback,
                                                    [NotNull] IWpfPageModelProvider modelProvider) 
            : base(callback, modelProvider)
        {
            // There is no TryGetValue here: the stored value must be a boxed bool. A null value
            // throws NullReferenceException, and any other type throws InvalidCastException.
            IsInfectionAssured = (bool)PageModel[WpfModelDataId.IsInfectionAssured];

            Close = new DelegateCommand(() => SubmitAction("Close"));
            TechnicalSupport = new NavigateExternalCommand(() => SubmitAction("Support"));
            LearnMore = new NavigateExternalCommand(() => SubmitAction("LearnMore"));
        }

        public bool IsInfectionAssured { get; private set; }

        public ICommand Close { get; private set; }

        public ICommand TechnicalSupport { get; private set; }

        public ICommand LearnMore { get; private set; }
    }
}
