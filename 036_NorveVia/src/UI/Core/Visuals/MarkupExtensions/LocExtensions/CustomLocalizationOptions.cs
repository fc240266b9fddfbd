/*
 * Wraps a StringLocalizationOptions value in a settable object, and defines a dictionary that maps
 * any object key to such a wrapper.
 */
namespace NorveVia.UI.Core.Visuals.MarkupExtensions.LocExtensions
{
    using System;
    using System.Collections.Generic;
    using NorveVia.UI.Core.Visuals.Localization.Localizers;

    public class CustomLocalizationOptions
    {
        public StringLocalizationOptions Options { get; set; }
    }
    public sealed class StringLocalizationOptionsCollection : Dictionary<Object, CustomLocalizationOptions>
    {
    }
}
