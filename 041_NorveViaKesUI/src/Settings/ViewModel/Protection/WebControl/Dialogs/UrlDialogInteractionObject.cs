/*
 * Holds the URL being edited in a dialog and passes it to a callback on commit. Each edit re-runs
 * the commit check, which requires a non-blank URL that differs from the starting one.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.WebControl.Dialogs
{
	public class UrlDialogInteractionObject : DialogInteractionObject
	{
		private readonly string _originalUrl;

		private readonly Action<string> _commitAction;

		private string _url;

		public bool IsNewUrl { get; }

		public string Url
		{
			get
			{
				return _url;
			}
			set
			{
				SetProperty(ref _url, value, delegate
				{
					RaiseCanCommitChanged();
				});
			}
		}

		public UrlDialogInteractionObject(string url, Action<string> commitAction)
		{
			Guard.ArgumentIsNotNull(commitAction, null, "commitAction");
			_commitAction = commitAction;
			// A null or empty starting URL marks the dialog as adding a URL, and null is stored as
			// empty text.
			IsNewUrl = string.IsNullOrEmpty(url);
			string text = (_url = url ?? string.Empty);
			_originalUrl = text;
		}

		protected override void OnCommit()
		{
			_commitAction(_url);
		}

		protected override bool CanCommit()
		{
			if (!string.IsNullOrWhiteSpace(Url))
			{
				// The comparison is ordinal and case-sensitive, so changing a.com to A.com still
				// counts as an edit.
				return !string.Equals(_originalUrl, _url);
			}
			return false;
		}
	}
}
