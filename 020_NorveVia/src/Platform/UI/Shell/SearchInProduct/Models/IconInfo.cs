/*
 * Holds an enum value of any type as the custom icon carried by search indexes and results.
 */
using System;

namespace NorveVia.Platform.UI.Shell.SearchInProduct.Models
{
    public sealed class IconInfo
    {
        public IconInfo(Enum icon)
        {
            Icon = icon;
        }

        public Enum Icon { get; }
    }
}
