namespace NorveVia.UI.Platform.Balloons.Container
{
    using System;
    using NorveVia.UI.Framework.Guards;

    /// <summary>
    /// BalloonViewInfo holder
    /// </summary>
    public class BalloonViewInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BalloonViewInfo"/> class.
        /// </summary>
        /// <param name="view">Balloon view.</param>
        /// <param name="viewType">Balloon view type.</param>
        public BalloonViewInfo(
            object view,
            Type viewType)
        {
            // Both values are required and are only set in the constructor.
            Guard.ArgumentIsNotNull(view, nameof(view));
            Guard.ArgumentIsNotNull(viewType, nameof(viewType));

            // ViewType is stored separately because View is typed as object.
            this.View = view;
            this.ViewType = viewType;
        }

        /// <summary>
        /// Gets the View.
        /// </summary>
        public object View { get; private set; }

        /// <summary>
        /// Gets the View Type.
        /// </summary>
        public Type ViewType { get; private set; }
    }
}
