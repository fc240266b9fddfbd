/*
 * A confirmation request for renaming a storage. It holds the edited name, trims it, and allows
 * confirming only when the trimmed name is not empty.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Backup.ViewModel.Storages
{

	public sealed class RenameStorageConfirmation : ConfirmationObject
	{
		public RenameStorageConfirmation( string storageName )
		{
			StorageName = storageName.EnsureArgumentIsNotNull( nameof( storageName ) );
		}

		public string StorageName
		{
			get => _storageName;
			set
			{
				if( value == _storageName )
				{
					return;
				}

				// The name is stored trimmed, so "  Home " becomes "Home" and "   " becomes empty,
				// which disables confirm. The equality check above compares the untrimmed value.
				_storageName = value.Trim();
				RaisePropertyChanged( nameof( StorageName ) );
				RaisePropertyChanged( nameof( IsStorageNameCorrect ) );
				( (BaseCommand)ConfirmCommand ).RaiseCanExecuteChanged();
			}
		}

		public bool IsStorageNameCorrect => !string.IsNullOrEmpty( StorageName );

		protected override bool CanConfirm() => IsStorageNameCorrect;

		private string _storageName;
	}
}
