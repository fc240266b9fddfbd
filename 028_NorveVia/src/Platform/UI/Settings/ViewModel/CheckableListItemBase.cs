using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;

namespace NorveVia.Platform.UI.Settings.ViewModel
{
    /// <summary>
    /// The ticked list item of the settings lists, under the name their items derive from; the tick
    /// itself is <see cref="CheckableListItem"/>'s.
    /// </summary>
    public abstract class CheckableListItemBase : CheckableListItem
    {
        protected CheckableListItemBase()
        {
        }

        /// <summary>The items of a settings list that trace under their component's name (the device control's).</summary>
        protected CheckableListItemBase(string traceComponent) : base(traceComponent)
        {
        }
    }
}
