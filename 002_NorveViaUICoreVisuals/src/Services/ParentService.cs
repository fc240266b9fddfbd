/*
 * A single shared parent resolver. Its GetParent returns the AssociatedObject of a
 * NotificationView and hands every other object to the base ParentService.
 */
namespace NorveVia.UI.Core.Visuals.Services
{
	using System;
	using System.Windows;
	using Framework.Guards;
	using Framework.Localization.Services;
	using Framework.UiKit.Notifications;

	public sealed class ParentService : Framework.Localization.Services.ParentService
	{
		/// <summary>
		/// Lazy creates the instance on the first use of Instance, and the private constructor
		/// leaves Instance as the only way to get one.
		/// </summary>
		private static readonly Lazy<ParentService> LazyInstance = new Lazy<ParentService>(() => new ParentService());

		public static ParentService Instance => LazyInstance.Value;

		public override DependencyObject GetParent(DependencyObject dependencyObject)
		{
			Guard.ArgumentIsNotNull(dependencyObject, null, nameof(dependencyObject));

			return dependencyObject is NotificationView notificationView
				? notificationView.AssociatedObject
				: base.GetParent(dependencyObject);
		}

		private ParentService()
		{

		}
	}

}
