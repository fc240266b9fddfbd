/*
 * Adds the current page view model and a Finished event to ITfuController.
 */
using System;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Agreements.Tfu.Services
{
	public interface ITfuWizardController : ITfuController
	{
		BaseViewModel CurrentPage
		{
			get;
		}

		event Action Finished;
	}
}
