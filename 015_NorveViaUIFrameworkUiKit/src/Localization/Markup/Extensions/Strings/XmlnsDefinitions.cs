using System.Windows.Markup;

// The Kart alert views write {Loc ...} with no prefix: the markup extension is mapped into the WPF presentation namespace.
[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings")]
