/*
 * View model for a credentials dialog. It takes the initial TaskRunAs and a commit callback from
 * the region context parameter dictionary, and lets the base class edit TaskRunAs. On commit it
 * hands the edited value to the callback. Both commands end by setting CloseRequested, which the
 * view can observe to close the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka.Avpmain.Secure;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Views.Credentials;

namespace NorveVia.Kis.UI.Settings.Common;

public class CredentialsViewModel : CredentialsViewModelBase
{
	/// <summary>
	/// Dictionary key for the TaskRunAs value. The constructor reads the same literal, so the two
	/// must stay in step.
	/// </summary>
	public const string RunAsPropertyName = "runAs";

	public const string CommitActionPropertyName = "commitAction";

	private bool _closeRequested;

	public CredentialsViewModel(RegionContextParametersRetriever regionContextParameters, IPasswordCrypt passwordEncryptor)
		: base(passwordEncryptor)
	{
		Guard.ArgumentIsNotNull(regionContextParameters, null, "regionContextParameters");
		// A missing "runAs" or "commitAction" key throws KeyNotFoundException, and a value of
		// another type throws InvalidCastException, so callers must supply both entries.
		Dictionary<string, object> dictionary = regionContextParameters(null);
		base.TaskRunAs = (TaskRunAs)dictionary["runAs"];
		Action<TaskRunAs> commitAction = (Action<TaskRunAs>)dictionary["commitAction"];
		CommitCommand = new DelegateCommand(delegate
		{
			// The callback receives the value as edited, and then the dialog is flagged to close.
			// This command has no can-execute check.
			commitAction(base.TaskRunAs);
			CloseRequested = true;
		});
		// Close can execute only while no close has been requested yet.
		CloseCommand = new DelegateCommand(delegate
		{
			CloseRequested = true;
		}, () => !CloseRequested);
	}

	public bool CloseRequested
	{
		get
		{
			return _closeRequested;
		}
		private set
		{
			// The equality check keeps repeated sets of the same value from raising duplicate
			// change notifications.
			if (_closeRequested != value)
			{
				_closeRequested = value;
				RaisePropertyChanged("CloseRequested");
			}
		}
	}

	public ICommand CloseCommand { get; }

	public ICommand CommitCommand { get; }
}
