/*
 * A checkable list item carrying a string Value; IsValid returns true unconditionally, so any
 * value passes.
 */
namespace NorveVia.Platform.UI.Settings.ViewModel.ItemsList
{
    public class CheckableStringListItem : NorveVia.Kis.UI.Settings.ViewModel.ItemsList.CheckableListItem
    {
        #region Public properties 

        public string Value { get; set; }

        #endregion

        #region Overrides

        public override bool IsValid()
        {
            return true;
        }

        #endregion
    }
}
