using System;
using System.Windows;
using System.Windows.Input;

namespace NorveVia.UI.Core.Wpf
{
	/// <summary>
	/// A command that can stand in a resource or a style setter and passes every call on to the
	/// command bound to its <see cref="Command"/> property.
	/// </summary>
	public class CommandReference : Freezable, ICommand
	{
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
			nameof(Command),
			typeof(ICommand),
			typeof(CommandReference),
			new PropertyMetadata(OnCommandChanged));

		public ICommand Command
		{
			get => (ICommand)GetValue(CommandProperty);
			set => SetValue(CommandProperty, value);
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter) => Command?.CanExecute(parameter) ?? false;

		public void Execute(object parameter) => Command?.Execute(parameter);

		protected override Freezable CreateInstanceCore() => new CommandReference();

		private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var reference = (CommandReference)d;
			if (e.OldValue is ICommand oldCommand) oldCommand.CanExecuteChanged -= reference.OnReferencedCanExecuteChanged;
			if (e.NewValue is ICommand newCommand) newCommand.CanExecuteChanged += reference.OnReferencedCanExecuteChanged;
			reference.OnReferencedCanExecuteChanged(reference, EventArgs.Empty);
		}

		private void OnReferencedCanExecuteChanged(object sender, EventArgs e) => CanExecuteChanged?.Invoke(this, e);
	}
}
