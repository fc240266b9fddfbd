using NorveVia.Draveza.UI.Services.Password;
using NorveVia.UI.Framework.Guards;

using System.Windows;

namespace NorveVia.Draveza.UI.ApplicationControl.View.ApplicationManager
{
    public partial class ApplicationRestrictionsWindow : Window
    {
        /// <summary>
        /// Only loads the markup-defined layout; this class adds no logic.
        /// </summary>
        public ApplicationRestrictionsWindow()
        {
            InitializeComponent();
        }
    }
}
