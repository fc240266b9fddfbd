/*
 * Adapts the shared Windows toast pipeline to report notifications. Toast content comes from
 * ReportToastBuilder. The context menu gets the default buttons, labelled with the product name.
 */
namespace NorveVia.Kart.UI.Balloons.Toasts
{
    using System;
    using System.Collections.Generic;
    using NorveVia.Kis.UI.Claim;
    using NorveVia.Kis.UI.Common;
    using NorveVia.Kis.UI.Common;
    using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
    using NorveVia.Platform.NativeInterop.Notifications;
    using NorveVia.Platform.UI.Toasts.Builders;
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Balloons;
    using NorveVia.UI.Platform.Balloons.Toasts;

    /// <summary>
    /// Builds Windows toast data for report notifications.
    /// </summary>
    public sealed class WinToastDataBuilder:WinToastDataBuilderBase
    {
        private readonly IMessageFactory _messageFactory;
        /// <summary>
        /// The product name provider sits behind Lazy, so its factory first runs when a context
        /// menu is built, not when this builder is constructed.
        /// </summary>
        private readonly Lazy<IProductNameProvider> _productNameProvider;

        public WinToastDataBuilder(IMessageFactory messageFactory, Func<IProductNameProvider> productNameProvider)
        {
            _messageFactory = messageFactory.EnsureArgumentIsNotNull(nameof(messageFactory));
            _productNameProvider = new Lazy<IProductNameProvider>(productNameProvider.EnsureArgumentIsNotNull(nameof(productNameProvider)));
        }

        protected override Option<XmlPayloadToastDataBase> TryCreateToastData(BalloonNotification notification, Guid toastSessionId)
        {
            // The notification's Data is cast straight to ReportRecord. Data of any other type
            // throws InvalidCastException here, before any toast is built.
            return Option.FromReference<XmlPayloadToastDataBase>(ReportToastBuilder.CreateGenericToast((ReportRecord)notification.Data, _messageFactory));
        }

        protected override IEnumerable<Win10ToastButton> GetContextMenuButtons(BalloonNotification notification, Guid toastSessionId)
        {
            // Reading Value on the first call runs the factory. Later calls reuse the same
            // provider instance.
            return ToastBuilderBase.CreateDefaultContentMenuButtons(notification, _productNameProvider.Value.GetProductName());
        }
    }
}
