/*
 * A non-generic List of CheatCodeItem, giving XAML a concrete type it can create as the
 * CheatCodeCollection value.
 */
namespace NorveVia.UI.Core.Visuals.AttachedBehaviors;

public sealed class CheatCodeItemCollection : List<CheatCodeItem>
{
}
