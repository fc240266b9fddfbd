// Stand-in for Prism's XAML namespace mapping: lets XAML write prism:RegionManager.RegionName; written from this project's callers.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Regions")]
[assembly: XmlnsPrefix("http://prismlibrary.com/", "prism")]
