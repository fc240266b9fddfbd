/*
 * Defines a contract that turns an input string into a filtered string.
 */
namespace NorveVia.UI.Framework.UiKit.Input.Filter;

public interface IInputFilter
{
    string FilterInput(string input);
}
