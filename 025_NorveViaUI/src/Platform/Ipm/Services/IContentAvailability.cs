/*
 * Declares a check of whether content with a given Guid is available.
 */
using System;

namespace NorveVia.UI.Platform.Ipm.Services
{
    public interface IContentAvailability
    {
        bool HasContent(Guid contentId);
    }
}
