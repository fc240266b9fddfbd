using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Settings.ViewModel
{
	/// <summary>
	/// Base for settings dialogs that finish on commit or cancel; Handle runs in both cases.
	/// </summary>
	public abstract class DialogInteractionObject : InteractionObject
	{
		protected DialogInteractionObject()
		{
			_commitCommand = new DelegateCommand(Commit, CanCommit);
			CancelCommand = new DelegateCommand(Handle);
		}

		public ICommand CommitCommand => _commitCommand;

		public ICommand CancelCommand { get; }

		protected abstract bool CanCommit();

		protected abstract void OnCommit();

		protected void RaiseCanCommitChanged()
			=> _commitCommand.RaiseCanExecuteChanged();

		private void Commit()
		{
			OnCommit();
			Handle();
		}

		private readonly DelegateCommand _commitCommand;
	}
}
