/*
 * Builds Windows 10 toast content for balloon notifications by filling two hooks of a base
 * builder: one turns the notification's data into toast data through a shared report toast builder
 * and the message factory, the other supplies default context-menu buttons carrying the product
 * name. The product name provider comes from a delegate that is only invoked when buttons are
 * first requested.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Claim;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Balloons;
using NorveVia.UI.Platform.Balloons.Mapping;
using NorveVia.UI.Platform.Balloons.Toasts;

namespace NorveVia.Kart.UI.Balloons.Toasts
{
    public sealed class Win10ToastBuilder : Win10ToastBuilderBase
    {
        private readonly IMessageFactory _messageFactory;
        /// <summary>
        /// Lazy wrapper runs the supplied delegate once, on first access to Value, then reuses that
        /// provider.
        /// </summary>
        private readonly Lazy<IProductNameProvider> _productNameProvider;

        public Win10ToastBuilder(IMessageFactory messageFactory, Func<IProductNameProvider> productNameProvider)
        {
            _messageFactory = messageFactory
                .EnsureArgumentIsNotNull(null, nameof(messageFactory));
            _productNameProvider = new Lazy<IProductNameProvider>(productNameProvider
                .EnsureArgumentIsNotNull(null, nameof(productNameProvider)));
        }

        protected override Option<Win10ToastData> TryCreateToastData(BalloonNotification notification, Guid toastSessionId)
        {
            var toast = ReportToastBuilder.CreateGenericToast(notification.Data, _messageFactory);
            return Option.FromReference(toast);
        }

        protected override IEnumerable<Win10ToastButton> GetContextMenuButtons(BalloonNotification notification)
        {
            // The product name is fetched on every call, so its value is not cached here.
            return ToastBuilderBase.CreateDefaultContentMenuButtons(notification, _productNameProvider.Value.GetProductName(), true);
        }
    }
}
