using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Settings.ViewModel.Additional.PasswordControl
{
	/// <summary>
	/// One website category of the password control settings: whether its sites are protected is
	/// read from and written to the settings through the delegates the settings page passes.
	/// </summary>
	public sealed class PasswordControlWebsiteCategory : BaseViewModel
	{
		private readonly Func<bool> _isProtected;
		private readonly Action<bool> _setProtected;

		public PasswordControlWebsiteCategory(uint categoryId, Func<bool> isProtected, Action<bool> setProtected)
		{
			CategoryId = categoryId;
			_isProtected = Guard.EnsureArgumentIsNotNull(isProtected, null, nameof(isProtected));
			_setProtected = Guard.EnsureArgumentIsNotNull(setProtected, null, nameof(setProtected));
		}

		public uint CategoryId { get; }

		public bool IsEnabled
		{
			get => _isProtected();
			set
			{
				_setProtected(value);
				RaisePropertyChanged(nameof(IsEnabled));
			}
		}
	}
}
