namespace NorveVia.UI.Framework.UiKit.Fonts
{
    /// <summary>
    /// UIKit font brush
    /// </summary>
    public enum UIKitFontBrush
    {
        /// <summary />
        Base,

        /// <summary />
        BaseIcon,

        /// <summary />
        BaseIconInvert,

        /// <summary />
        BaseInvert,

        /// <summary />
        Disabled,

        /// <summary />
        DisabledInvert,

        /// <summary />
        Emerald,

        /// <summary />
        Marina,

        /// <summary />
        Primary,

        /// <summary />
        PrimaryInvert,

        /// <summary />
        Red,

        /// <summary />
        Secondary,

        /// <summary />
        SecondaryInvert,

        /// <summary />
        Yellow
    }
}
