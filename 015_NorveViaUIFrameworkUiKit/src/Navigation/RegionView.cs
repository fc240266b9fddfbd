using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Framework.UiKit.Navigation
{
    /// <summary>
    /// A view of a region, under the name it is navigated by (by default its type's full name).
    /// </summary>
    public sealed class RegionView
    {
        internal RegionView(string name, FrameworkElement view)
        {
            Name = Guard.EnsureArgumentIsNotNullOrEmpty(name);
            View = Guard.EnsureArgumentIsNotNull(view);
        }

        public string Name { get; }

        public FrameworkElement View { get; }

        public object ViewModel => View.DataContext;

        public override string ToString() => Name;
    }
}
