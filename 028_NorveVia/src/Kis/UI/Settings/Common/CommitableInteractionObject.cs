/*
 * Gives interaction objects a commit/cancel command pair. Commit runs the derived OnCommit and
 * then Handle, while cancel only calls Handle. Commit is enabled only while the derived CanCommit
 * is true. The command does not observe CanCommit, so derived classes call RaiseCanCommitChanged
 * whenever its value may change.
 */
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Settings.Common
{
	public abstract class CommitableInteractionObject : InteractionObject
	{
		public CommitableInteractionObject()
		{
			_commitCommand = new DelegateCommand(Commit, () => CanCommit);
			CancelCommand = new DelegateCommand(Cancel);
		}

		public ICommand CommitCommand => _commitCommand;

		public ICommand CancelCommand { get; }

		protected abstract bool CanCommit { get; }

		protected abstract void OnCommit();

		protected void RaiseCanCommitChanged()
			=> ((BaseCommand)_commitCommand).RaiseCanExecuteChanged();

		private void Commit()
		{
			// OnCommit runs before Handle, so an exception from it leaves the interaction
			// unhandled.
			OnCommit();
			Handle();
		}

		private void Cancel()
			=> Handle();

		private readonly DelegateCommand _commitCommand;
	}
}
