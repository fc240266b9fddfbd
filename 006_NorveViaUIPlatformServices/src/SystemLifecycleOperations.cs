namespace NorveVia.UI.Platform.Services
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;
	using NorveVia.UI.Core.Log;
	using NorveVia.UI.Framework.Guards;
	using NorveVia.UI.Framework.Log;
	using NorveVia.UI.Platform.Services.ViewNavigation;

	/// <summary> System lifecycle operations class. </summary>
	public sealed class SystemLifecycleOperations
	{
		/// <summary>
		/// Static, so only one reboot dialog can be open per process, across all instances.
		/// </summary>
		private static readonly object RebootDialogSync = new object();

		private readonly IRebootConfirmationViewLauncher _rebootConfirmationViewLauncher;
		private readonly ProductLifecycleController _productController;

		/// <summary>
		/// Constructs an instance of the <see cref="SystemLifecycleOperations"/>
		/// </summary>
		/// <param name="rebootConfirmationViewLauncher">Reboot confirmation View launcher instance</param>
		/// <param name="productController">Product controller</param>
		public SystemLifecycleOperations(
			IRebootConfirmationViewLauncher rebootConfirmationViewLauncher,
			ProductLifecycleController productController)
		{
			Guard.ArgumentIsNotNull(rebootConfirmationViewLauncher);
			Guard.ArgumentIsNotNull(productController);

			_productController = productController;
			_rebootConfirmationViewLauncher = rebootConfirmationViewLauncher;
		}

		/// <summary>
		/// Reboot Operation System
		/// </summary>
		public void RebootOperationSystem()
		{
			_productController.RebootOperationSystem();
		}

		/// <summary>
		/// Reboot Operation System. User confirmation is required.
		/// </summary>
		public void RebootOperationSystemWithConfirm()
		{
			// The dialog runs on a pool thread, so the caller is not blocked while the user
			// answers.
			_ = Task.Factory.StartNew(()
				=> RebootOperationSystem(_productController.RebootOperationSystem));
		}

		/// <summary>
		/// Reboot Operation System. User confirmation is required.
		/// </summary>
		/// <param name="rebootFunc">Method to call for reboot</param>
		public void RebootOperationSystem(Action rebootFunc)
		{
			// Safe check if multiple applications call RebootOperationSystem from Workstation product only at the same time
			// Applications must handle this call to prevent double windows displaying
			if (!Monitor.TryEnter(RebootDialogSync))
			{
				return;
			}

			try
			{
				// Reboot happens only if the user confirms; a false answer just releases the lock.
				if (_rebootConfirmationViewLauncher.ShowRebootConfirmationView())
				{
					rebootFunc();
				}
			}
			finally
			{
				// The finally block releases the lock even when the dialog or rebootFunc throws.
				Monitor.Exit(RebootDialogSync);
			}
		}

		/// <summary>
		/// Restart Application
		/// </summary>
		public void RestartApplication()
		{
			_productController.RestartApplication();
		}

		/// <summary>
		/// Exit Application
		/// </summary>
		public void ExitApplication()
		{
			_productController.ExitApplication();
		}
	}
}
