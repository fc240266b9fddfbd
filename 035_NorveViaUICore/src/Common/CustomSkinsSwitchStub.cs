using System;
using NorveVia.UI.Core.CustomSkins;

namespace NorveVia.UI.Core.Common
{
    /// <summary>
    /// The switch LocalizationPropertiesManager uses until a product assigns its own: no custom skins
    /// are handled, so the action runs as is and no exception counts as a skin's.
    /// </summary>
    internal sealed class CustomSkinsSwitchStub : ICustomSkinsSwitch
    {
        public void DoAndDisableCustomSkinIfException(Action action) => action();

        public bool DisableCustomSkinDueToException(Exception exception) => false;
    }
}
