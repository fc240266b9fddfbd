/*
 * Wraps a non-null list of license action view models, stored as the same list instance that was
 * passed in.
 */
using System.Collections.Generic;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Actions
{
    public sealed class LicenseActions
    {
        public LicenseActions(IList<BaseLicenseActionViewModel> actions)
        {
            Guard.ArgumentIsNotNull(actions);
            Actions = actions;
        }

        public IList<BaseLicenseActionViewModel> Actions { get; private set; }
    }
}
