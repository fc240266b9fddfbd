/*
 * Balloon content control that requires a non-null generic balloon view model, loads its XAML and
 * uses the view model as DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Balloons.ViewModel;

namespace NorveVia.UI.Platform.Balloons.View;

public partial class GenericBalloonView : ContentControl
{
    public GenericBalloonView(IGenericBalloonNotificationViewModel context)
    {
        context.ArgumentIsNotNull(nameof(context));
        InitializeComponent();
        DataContext = context;
    }
}
