namespace NorveVia.UI.Framework.UiKit.Fonts
{
    /// <summary>
    /// UIKit font style
    /// </summary>
    public enum UIKitFontStyle
    {
        /// <summary />
        BaseText,

        /// <summary />
        BaseTextMonospace,

        /// <summary />
        BaseTextSemibold,

        /// <summary />
        Button,

        /// <summary />
        Header1,

        /// <summary />
        Header2,

        /// <summary />
        Header3,

        /// <summary />
        Header3Monospace,

        /// <summary />
        Header4,

        /// <summary />
        Header5,

        /// <summary />
        SmallText,       

        /// <summary />
        SmallTextMedium,

        /// <summary />
        Subheader
    }
}
