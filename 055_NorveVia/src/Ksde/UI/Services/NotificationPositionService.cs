using System;

namespace NorveVia.Ksde.UI.Services
{
    /// <summary>
    /// Holds the height of a notification that another window shows at the top of the screen, so
    /// that this product's popups (<see cref="Visuals.PopupWindow"/>) can keep clear of it, and tells
    /// them when it changes.
    /// </summary>
    public sealed class NotificationPositionService
    {
        private double _foreignNotificationHeight;

        public event EventHandler ForeignNotificationHeightChanged;

        public double ForeignNotificationHeight
        {
            get => _foreignNotificationHeight;
            set
            {
                if (_foreignNotificationHeight.Equals(value))
                {
                    return;
                }

                _foreignNotificationHeight = value;
                ForeignNotificationHeightChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
