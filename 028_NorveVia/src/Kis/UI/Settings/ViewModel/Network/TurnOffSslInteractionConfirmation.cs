/*
 * Confirmation object for turning off SSL interaction. It runs the given action when confirmed and
 * exposes the product type for the view to bind.
 */
using System;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    public sealed class TurnOffSslInteractionConfirmation : ConfirmationObject
    {
        public TurnOffSslInteractionConfirmation(
            ProductType productType,
            Action onConfirmed)
            : base(onConfirmed, null)
        {
            ProductType = productType;
        }

        public ProductType ProductType
        {
            get;
            private set;
        }
    }
}
