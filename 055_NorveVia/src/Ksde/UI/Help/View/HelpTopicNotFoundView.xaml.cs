/*
 * Code-behind for the help-topic-not-found view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace NorveVia.Ksde.UI.Help.View;

public partial class HelpTopicNotFoundView : UserControl
{
    public HelpTopicNotFoundView()
    {
        InitializeComponent();
    }
}
