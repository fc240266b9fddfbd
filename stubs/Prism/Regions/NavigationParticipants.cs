// Stand-in helper of Prism's regions: finds a view's data context without loading WPF for plain views; written from this project's callers.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prism.Regions
{
    /// <summary>
    /// A view and its view model both take part in navigation. The data context is read only
    /// from WPF elements, so regions holding plain objects never load WPF.
    /// </summary>
    internal static class NavigationParticipants
    {
        public static IEnumerable<object> Of(object view)
        {
            if (view == null)
                yield break;

            yield return view;

            var dataContext = GetDataContext(view);
            if (dataContext != null && !ReferenceEquals(dataContext, view))
                yield return dataContext;
        }

        public static object GetDataContext(object view)
        {
            for (var type = view.GetType(); type != null; type = type.BaseType)
            {
                if (type.FullName == "System.Windows.FrameworkElement" || type.FullName == "System.Windows.FrameworkContentElement")
                    return ReadDataContext(view);
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ReadDataContext(object view)
        {
            return view switch
            {
                System.Windows.FrameworkElement element => element.DataContext,
                System.Windows.FrameworkContentElement contentElement => contentElement.DataContext,
                _ => null
            };
        }
    }
}
