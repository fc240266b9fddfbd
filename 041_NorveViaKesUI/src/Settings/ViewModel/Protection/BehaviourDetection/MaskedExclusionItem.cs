using NorveVia.Kes.UI.Services.Validators;
using NorveVia.Kis.UI.Settings.ViewModel;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BehaviourDetection
{
	/// <summary>
	/// Базовый класс для элементов пользовательских исключений маск
	/// </summary>
	public class MaskedExclusionItem : SwitchableAndCheckableListItemBase
	{
		/// <summary>
		/// Исключение
		/// </summary>
		private string _exclusion;

		/// <summary>
		/// Конструктор привязки
		/// </summary>
		public MaskedExclusionItem() { }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="exclusion">Исключение</param>
		/// <param name="enabled">Признак вкл/выкл  правила</param>
		public MaskedExclusionItem(string exclusion, bool enabled = false)
		{
			// The field is set directly, so IsMaskInvalid is not raised while the item is being
			// constructed.
			_exclusion = exclusion;
			// A new exclusion stays switched off unless enabled is passed.
			this.Enabled = enabled;
		}

		/// <summary>
		/// Исключение
		/// </summary>
		public string Exclusion
		{
			get { return _exclusion; }
			set
			{
				// IsMaskInvalid is computed from _exclusion, so it is raised on each change to
				// refresh the error state in the view.
				SetProperty(ref _exclusion, value, () => RaisePropertyChanged(nameof(IsMaskInvalid)));
			}
		}

		/// <summary>
		/// Определяет, что введенная строка неверна
		/// </summary>
		public bool IsMaskInvalid => !MaskedExclusionValidator.IsValid(_exclusion);

		/// <summary>
		/// Правила валидации. Возвращает признак, является ли введенная строка валидной
		/// </summary>
		/// <returns></returns>
		public override bool IsValid() => !IsMaskInvalid;
	}
}
