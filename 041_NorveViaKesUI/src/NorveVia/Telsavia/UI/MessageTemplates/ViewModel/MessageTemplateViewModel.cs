/*
 * Edits one message template through a view-model. The constructor copies the model's template,
 * recipient and subject into local fields, and the bound properties edit those fields. Commit then
 * validates, writes the fields back to the model and navigates back. Commit and Cancel are
 * reachable both as ICommand properties and through the user-command interface. Each change made
 * through a property setter raises CanExecuteChanged. Variable and link insertion use interaction
 * requests whose callbacks publish the chosen text in InsertingText.
 */
using System;
using System.Windows.Input;

using JetBrains.Annotations;

using Prism.Regions;

using NorveVia.Kis.UI.UserCommand;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Email;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kes.UI.MessageTemplates.ViewModel
{
	public sealed class MessageTemplateViewModel : BaseViewModel, INavigationAware, IUserCommandTarget
	{
		/// <summary>
		/// Every dependency is null-checked by the guard, and one email validator of the default
		/// kind is built here and reused by each validation.
		/// </summary>
		public MessageTemplateViewModel(
			[NotNull] IMessageTemplate messageTemplate,
			[NotNull] ValidatorsFactory validatorsFactory,
			[NotNull] BackNavigationService backNavigationService)
		{
			_messageTemplate = Guard.EnsureArgumentIsNotNull(messageTemplate, nameof(messageTemplate));

			_emailValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory))
				.Email(EmailValidatorType.Default);

			_backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService, nameof(backNavigationService));

			CommitCommand = new DelegateCommand(Commit, CanCommit);
			CancelCommand = new DelegateCommand(GoBack);
			BeginInsertVariableCommand = new DelegateCommand(BeginInsertVariableToTemplate, () => !IsReadOnly);
			BeginInsertLinkCommand = new DelegateCommand(BeginInsertLinkToTemplate, () => !IsReadOnly);
			// Reset is offered only when the template is editable and there is a default text to
			// reset to.
			ResetTemplateCommand = new DelegateCommand(ResetTemplate, () => !IsReadOnly && _messageTemplate?.DefaultTemplate != null);

			// Fields are filled directly, so no change notifications fire here; OnNavigatedTo
			// raises them all later.
			LoadTemplate();
		}


		/// <inheritdoc/>
		public event EventHandler CanExecuteChanged;
		/// <inheritdoc/>
		public UserCommands SupportedCommands { get; } = UserCommands.Cancel | UserCommands.Commit;


		/// <inheritdoc/>
		public bool CanExecute(UserCommands command)
		{
			// Commit follows CanCommit, Cancel is always allowed, and any other command is
			// refused.
			return command switch
			{
				UserCommands.Commit => CanCommit(),
				UserCommands.Cancel => true,
				_ => false
			};
		}

		/// <inheritdoc/>
		public void Execute(UserCommands command)
		{
			switch (command)
			{
				case UserCommands.Cancel:
					GoBack();
					break;
				case UserCommands.Commit:
					Commit();
					break;
			}
		}


		public MessageTemplateKind TemplateKind => _messageTemplate.TemplateKind;

		public string Description => _messageTemplate.Description ?? string.Empty;

		public bool IsReadOnly => _messageTemplate.IsReadonly;

		public string Template
		{
			get
			{
				// A blank or whitespace-only edit reads back as the default text, and
				// CommitChanges reads this getter, so such an edit is stored as the default.
				return string.IsNullOrWhiteSpace(_template)
					? _messageTemplate.DefaultTemplate
					: _template;
			}

			set => SetValue(ref _template, value, nameof(Template));
		}

		public string Recipient
		{
			get => _recipient;
			set
			{
				// A real change clears the invalid-recipient flag, so an error from a failed
				// commit lasts only until the address is edited.
				if (SetValue(ref _recipient, value, nameof(Recipient)))
					IsInvalidRecipient = false;
			}
		}

		public bool IsInvalidRecipient
		{
			get => _isInvalidRecipient;
			private set => SetValue(ref _isInvalidRecipient, value, nameof(IsInvalidRecipient));
		}

		public string Subject
		{
			get => _subject;
			set => SetValue(ref _subject, value, nameof(Subject));
		}

		public ICommand CommitCommand { get; }

		public ICommand CancelCommand { get; }

		public ICommand BeginInsertVariableCommand { get; }

		public ICommand BeginInsertLinkCommand { get; }

		public ICommand ResetTemplateCommand { get; }

		public string InsertingText { get; set; }

		public ConfirmationRequest SelectVariablesRequest { get; } = new ConfirmationRequest();
		public ConfirmationRequest InsertLinkRequest { get; } = new ConfirmationRequest();

		bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

		void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
		{ }

		void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
		{
			// GoBack passes on the service stored here.
			_navigationService = navigationContext.NavigationService;
			RaiseAllPropertiesChanged();
		}

		private void CommitChanges()
		{
			_messageTemplate.Template = Template;
			_messageTemplate.Recipient = Recipient;
			_messageTemplate.Subject = Subject;
		}

		private bool CanCommit()
		{
			// Needs a valid recipient and a difference from the model in at least one of template,
			// recipient or subject. Example: a null stored template with default "Hi" loads
			// _template as "Hi", which differs from null, so commit is enabled before any edit.
			return IsValidModel
				&& (!(string.Equals(_template, _messageTemplate.Template)
					  && string.Equals(_recipient, _messageTemplate.Recipient))
					|| !string.Equals(_subject, _messageTemplate.Subject));
		}

		private void LoadTemplate()
		{
			// Only null or empty falls back here; a whitespace-only stored template loads as is,
			// and the Template getter shows the default instead.
			if (!string.IsNullOrEmpty(_messageTemplate.Template))
			{
				_template = _messageTemplate.Template;
			}
			else
			{
				_template = _messageTemplate.DefaultTemplate;
			}

			_recipient = _messageTemplate.Recipient;
			_subject = _messageTemplate.Subject;
		}

		private void BeginInsertVariableToTemplate()
		{
			// Declared before the callback so the lambda captures it and sees the request assigned
			// below.
			Interaction.SelectVariablesRequest request = null;
			Action onFinished = () => {
				// Choices are joined by single spaces, e.g. A and B give "A B". InsertingText does
				// not notify by itself, so the change is raised here.
				InsertingText = string.Join(" ", request.SelectedVariables);
				RaisePropertyChanged(nameof(InsertingText));
			};

			request = new Interaction.SelectVariablesRequest(onFinished, _messageTemplate.AvailableVariables);

			SelectVariablesRequest.Raise(request);
		}

		private void BeginInsertLinkToTemplate()
		{
			Interaction.InsertLinkRequest request = null;
			Action onFinished = () => {
				InsertingText = request.Link;
				RaisePropertyChanged(nameof(InsertingText));
			};

			request = new Interaction.InsertLinkRequest(onFinished);

			InsertLinkRequest.Raise(request);
		}

		private void ResetTemplate()
		{
			Template = _messageTemplate.DefaultTemplate ?? string.Empty;
			RaisePropertyChanged(nameof(Template));
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}

		private bool SetValue<T>(ref T variable, T value, string propertyName)
		{
			// Skips only when the current value is non-null and equal, so a null current value is
			// always overwritten and notified. The result tells Recipient whether anything
			// changed.
			if (variable?.Equals(value) ?? false)
				return false;

			variable = value;
			RaisePropertyChanged(propertyName);
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
			return true;
		}

		private void Commit()
		{
			if (!ValidateModel())
				return;

			CommitChanges();
			GoBack();
		}

		private bool ValidateModel()
		{
			// Only Complain templates check the recipient, and only when it differs from the
			// stored one. An unchanged address passes, while a changed one must be non-blank and
			// pass the email validator.
			IsInvalidRecipient = TemplateKind == MessageTemplateKind.Complain
				&& !string.Equals(_recipient, _messageTemplate.Recipient)
				&& (string.IsNullOrWhiteSpace(_recipient)
					 || _emailValidator.Validate(_recipient) != EmailValidationError.Ok);

			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
			return IsValidModel;
		}

		private bool IsValidModel => !IsInvalidRecipient;

		private void GoBack() => _backNavigationService.GoBack(_navigationService);


		private readonly IMessageTemplate _messageTemplate;

		private readonly EmailValidatorBuilder _emailValidator;

		private readonly BackNavigationService _backNavigationService;

		private IRegionNavigationService _navigationService;


		private string _template;

		private string _recipient;

		private bool _isInvalidRecipient;

		private string _subject;
	}
}
