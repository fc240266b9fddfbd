using Prism.Mvvm;
using NorveVia.UI.Common.Prism.Extensions;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
	public abstract class CheckedListItemBase : ListItemBase
	{
	    #region Public properties 

	    /// <summary>
	    /// Both properties raise change notifications only through SetProperty; the view model listens
	    /// for these to re-apply state and refresh the tick-all box.
	    /// </summary>
	    public bool Enabled
		{
			get { return _enabled; }
			set { SetProperty(ref _enabled, value); }
		}

		public bool IsChecked
		{
			get { return _isChecked; }
			set { SetProperty(ref _isChecked, value); }
		}

	    #endregion

	    #region Internal methods

		/// <summary>
		/// Writes the field directly so no PropertyChanged is raised and the list view model does
		/// not react again to its own update.
		/// </summary>
		internal void SetEnabledWithoutNotification(bool enabled)
		{
			_enabled = enabled;
		}

	    #endregion

        #region Private and trivial fields

		private bool _enabled;
		private bool _isChecked;

	    #endregion
	}
}
