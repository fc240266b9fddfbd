/*
 * Holds the result of a failed settings import or export for the error view: which direction
 * failed and its numeric result code.
 */
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Warnings
{
	public class ImportExportSettingsErrorViewModel : BaseViewModel
	{
		private ResultCode _errorCode;

		/// <summary>
		/// Both fields are set before either notification, so a handler reading one property
		/// already sees the other's new value.
		/// </summary>
		public void Update(ResultCode errorCode, bool isImportError)
		{
			IsImportError = isImportError;
			_errorCode = errorCode;
			RaisePropertyChanged(nameof(IsImportError));
			RaisePropertyChanged(nameof(ErrorCode));
		}

		public bool IsImportError { get; private set; }

		/// <summary>
		/// Cast to uint so the view gets the raw numeric code.
		/// </summary>
		public uint ErrorCode => (uint)_errorCode;
	}
}
