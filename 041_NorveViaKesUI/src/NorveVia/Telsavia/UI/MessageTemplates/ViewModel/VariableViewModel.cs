/*
 * Wraps one selectable variable with a bindable check state. The name is required, and the
 * description falls back to the name when none is given.
 */
using JetBrains.Annotations;

using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.MessageTemplates.ViewModel
{
	public sealed class VariableViewModel : BaseViewModel
	{
		public VariableViewModel(
			[NotNull] string variable,
			[CanBeNull] string description)
		{
			Variable = Guard.EnsureArgumentIsNotNull(variable, nameof(variable));
			Description = description ?? variable;
		}

		public bool Checked
		{
			get => _checked;
			set => SetProperty(ref _checked, value);
		}

		public string Variable { get; }

		public string Description { get; }


		private bool _checked;
	}
}
