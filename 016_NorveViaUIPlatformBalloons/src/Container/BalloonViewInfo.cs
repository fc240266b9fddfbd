/*
 * Pairs a resolved balloon view object with the type chosen for it; the constructor rejects null
 * for either, and no shown code reassigns them.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Balloons.Container
{
    public class BalloonViewInfo
    {
        public BalloonViewInfo(object view, Type viewType)
        {
            Guard.ArgumentIsNotNull(view, nameof(view));
            Guard.ArgumentIsNotNull(viewType, nameof(viewType));

            View = view;
            ViewType = viewType;
        }

        public object View { get; private set; }

        public Type ViewType { get; private set; }
    }
}
