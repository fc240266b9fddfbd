/*
 * Adds a page transition and returns an adder, so calls can be chained.
 */
#nullable enable
namespace NorveVia.UI.Common.Wizards.ViewModel
{
    public interface ITransitionsAdder
    {
        ITransitionsAdder AddTransition(PageTransition pageTransition);
    }
}
