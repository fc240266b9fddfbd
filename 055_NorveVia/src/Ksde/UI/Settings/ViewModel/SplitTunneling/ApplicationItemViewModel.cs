/*
 * Wraps one split-tunneling ApplicationSettings entry for display. The path and enabled flag are
 * read from it once in the constructor. The icon is fetched from the path through an async field,
 * with a callback that raises Icon's change notice. Setting Enabled writes straight back into the
 * same settings object.
 */
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using System.IO;
using System.Windows.Media;

namespace NorveVia.Ksde.UI.Settings.ViewModel.SplitTunneling
{
	public class ApplicationItemViewModel : BaseViewModel
	{
		private readonly AsyncReadOnlyField<ImageSource> _icon;
		private string _name;
		private bool _isEnabled;
		public ApplicationItemViewModel(ApplicationSettings settings)
		{
			Guard.ArgumentIsNotNull(settings);
			SourceSettings = settings;

			var path = SourceSettings.Path;
			_isEnabled = SourceSettings.Enable;

			ExecutablePath = path;

			_icon = AsyncReadOnlyField<ImageSource>.FromSync(() => IconRetriever.GetIcon(path), () => RaisePropertyChanged(nameof(Icon)));
		}
		public string Name
		{
			// When no name has been set, the file name from the path is shown; for example,
			// C:\Tools\app.exe gives app.exe.
			get => !string.IsNullOrEmpty(_name) ? _name : Path.GetFileName(ExecutablePath);
			set => _name = value;
		}
		public string ExecutablePath { get; }
		public ImageSource Icon => _icon.Value;

		public bool IsBackground { get; set; }
		public bool Enabled
		{
			get => _isEnabled;
			set
			{
				_isEnabled = value;
				SourceSettings.Enable = value;
				RaisePropertyChanged(nameof(Enabled));
			}
		}

		public ApplicationSettings SourceSettings { get; set; }
	}
}
