/*
 * Specializes the counter base for PasswordCounterType, passing the kind and count straight to it.
 */
namespace NorveVia.Kis.UI.PremiumServices.Models.Zalsalio
{
    public sealed class PasswordCounterViewModel : CounterViewModel<PasswordCounterType>
    {
        public PasswordCounterViewModel(PasswordCounterType counterType, uint count)
            : base(counterType, count)
        {
        }
    }
}
