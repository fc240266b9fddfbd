/*
 * Handles a UI event of a given type from a source object, with a tag string.
 */
using System;

namespace NorveVia.UI.Platform.Services.Statistics
{
    public interface IUIEventHandler
    {
        void HandleEvent(UIEventType eventType, Object source, String tag);
    }
}
