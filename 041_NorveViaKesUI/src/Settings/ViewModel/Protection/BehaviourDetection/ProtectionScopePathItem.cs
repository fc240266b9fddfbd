using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Platform.Services.Interactivity;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
	/// <summary>
	/// Базовый класс для элементов исключений сканирований
	/// </summary>
	public class ProtectionScopePathItem : SwitchableAndCheckableListItemBase
	{
		/// <summary>
		/// Путь
		/// </summary>
		private string _path;

		/// <summary>
		/// Конструктор привязки
		/// </summary>
		public ProtectionScopePathItem() {}

		/// <summary>
		/// Конструктор создания исключений
		/// </summary>
		/// <param name="path">Путь</param>
		/// <param name="enabled">Признак вкл/выкл  правила</param>
		public ProtectionScopePathItem(string path, bool enabled = false)
		{
			// The field is set directly, so IsPathInvalid is not raised while the item is being
			// constructed.
			_path = path;
			// A new path stays switched off unless enabled is passed.
			this.Enabled = enabled;
		}

		/// <summary>
		/// Путь
		/// </summary>
		public string Path
		{
			get { return _path; }
			set
			{
				// Any PathValidators result other than Ok marks the path invalid. The flag is
				// computed from _path, so it is raised on each change.
				SetProperty(ref _path, value, () => RaisePropertyChanged(nameof(IsPathInvalid)));
			}
		}

		/// <summary>
		/// Определяет, что введенная строка неверна
		/// </summary>
		public bool IsPathInvalid => PathValidators.IsValid(_path) != PathValidators.Result.Ok;

		/// <summary>
		/// Правила валидации. Возвращает признак, является ли введенная строка валидной
		/// </summary>
		/// <returns></returns>
		public override bool IsValid() => !IsPathInvalid;
	}
}
