/*
 * Pairs a counter kind of the generic enum type with its unsigned count, both fixed at
 * construction.
 */
namespace NorveVia.Kis.UI.PremiumServices.Models.Zalsalio
{
    public abstract class CounterViewModel<TEnum>
    {
        public CounterViewModel(TEnum counterType, uint count)
        {
            Type = counterType;
            Count = count;
        }

        public TEnum Type { get; }

        public uint Count { get; }
    }
}
