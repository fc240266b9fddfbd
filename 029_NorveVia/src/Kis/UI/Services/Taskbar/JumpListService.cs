/*
 * Wraps the application's taskbar jump list so callers can clear it, add tasks that relaunch the
 * current executable with navigation arguments, and then commit the list. Nothing reaches the
 * shell until ApplyJumpList runs, so callers reset, add their items and apply last.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.UiKit.Localization;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Images;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings;
using System;
using System.Windows;
using System.Windows.Shell;

namespace NorveVia.Kis.UI.Services.Taskbar
{
	public sealed class JumpListService
	{
		public JumpListService()
		{
			this._appPath = Environment.ProcessPath;
			// GetJumpList returns null when no jump list is attached to the application; Reset
			// handles that case by creating a new one.
			this._jumpList = JumpList.GetJumpList(Application.Current);
			this.Reset();
		}

		public void Reset()
		{
			if (this._jumpList == null)
			{
				this._jumpList = new JumpList();
				return;
			}
			this._jumpList.JumpItems.Clear();
		}

		public void AddItem(JumpItem item)
		{
			this._jumpList.JumpItems.Add(item);
		}

		public void AddTask(string navigationArguments, string titleResourceKey, string imageResourceKey)
		{
			Uri uri;
			// A missing icon throws instead of adding a task without an icon, so the caller's
			// rebuild stops at this item.
			if (!LocalizationManager.GetLocalizer<IImageLocalizer>("TaskBar").TryGetUri(imageResourceKey, out uri))
			{
				throw new InvalidOperationException("Cannot add item to jump. Icon not found:" + imageResourceKey + ".");
			}
			this._jumpList.JumpItems.Add(new JumpTask
			{
				ApplicationPath = this._appPath,
				Arguments = NavigationTargetParameters.CreateNavigateCommand(navigationArguments),
				Title = LocalizationManager.GetLocalizer<IStringLocalizer>("TaskBar").GetString(titleResourceKey, null),
				IconResourcePath = uri.LocalPath
			});
		}

		public void ApplyJumpList()
		{
			try
			{
				this._jumpList.Apply();
			}
			catch (Exception error)
			{
				// Failures when applying are passed to the service exception policy and do not
				// reach the caller.
				ExceptionPolicy.ProcessExceptionInService(error, "Cannot apply changes in jump list");
			}
		}

		private JumpList _jumpList;

		private readonly string _appPath;
	}
}
