using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace NorveVia.UI.Framework.Localization.Services
{
    /// <summary>
    /// Parent lookup used by localization: the visual parent of an element, else its logical parent.
    /// </summary>
    public class ParentService
    {
        public virtual DependencyObject GetParent(DependencyObject dependencyObject)
        {
            var visualParent = dependencyObject is Visual || dependencyObject is Visual3D
                ? VisualTreeHelper.GetParent(dependencyObject)
                : null;

            return visualParent ?? LogicalTreeHelper.GetParent(dependencyObject);
        }
    }
}
