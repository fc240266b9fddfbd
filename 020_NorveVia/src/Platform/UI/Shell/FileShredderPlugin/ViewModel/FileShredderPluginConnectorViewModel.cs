using System.Windows.Input;
using NorveVia.UI.Core;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.UI.Shell.FileShredderPlugin.ViewModel
{
	/// <summary>
	/// Коннектор для открытия защищённой безвозвратной удаления
	/// </summary>
	public sealed class FileShredderPluginConnectorViewModel
	{
		/// <summary>
		/// The plugin is held behind OptionalService so that the view model can be created even
		/// when the feature is unavailable.
		/// </summary>
		private readonly OptionalService<IFileShredderPlugin> _fileShredderPlugin;

		public FileShredderPluginConnectorViewModel(
			OptionalService<IFileShredderPlugin> fileShredderPlugin)
		{
			Guard.ArgumentIsNotNull(fileShredderPlugin, null, "fileShredderPlugin");

			_fileShredderPlugin = fileShredderPlugin;
			OpenFileShredderCommand = new RelayCommand(OpenFileShredder);
		}

		/// <summary>
		/// Команда открытия защищённой безвозвратной удаления
		/// </summary>
		public ICommand OpenFileShredderCommand { get; }

		/// <summary>
		/// Признак доступности команды OpenFileShredderCommand
		/// </summary>
		public bool IsFileShredderAvailable
		{
			// Bound by the view to decide whether the command is offered; the command itself does
			// not check availability.
			get { return _fileShredderPlugin.IsAvailable; }
		}

		private void OpenFileShredder()
		{
			// ServiceInstance is read only when the command runs, so the plugin is resolved only
			// on first use.
			_fileShredderPlugin.ServiceInstance.ShowFileShredder();
		}
	}
}
