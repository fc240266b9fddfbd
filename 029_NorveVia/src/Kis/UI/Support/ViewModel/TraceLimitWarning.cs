/*
 * Stateless view model that adds nothing to its base class.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    public sealed class TraceLimitWarning : BaseViewModel
    {
        public TraceLimitWarning()
        { 
        }
    }
}
