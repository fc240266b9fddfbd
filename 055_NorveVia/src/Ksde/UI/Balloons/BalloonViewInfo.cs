/*
 * Pairs a resolved balloon view object with the Type it was resolved as. Both values must be
 * non-null.
 */
using System;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Balloons
{
    public class BalloonViewInfo
    {
        public BalloonViewInfo(object view, Type viewType)
        {
            Guard.ArgumentIsNotNull(view);
            Guard.ArgumentIsNotNull(viewType);
            
            View = view;
            ViewType = viewType;
        }

        public object View { get; private set; }
        public Type ViewType { get; private set; }
    }
}
