using System.Windows;
using System.Windows.Controls;

namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// The frame of a dialog that an interaction request raises: its content is the dialog's view, its
/// data context the interaction object, whose commands the dialog's buttons call. Its look comes
/// from the theme style keyed to this type.
/// </summary>
public class InteractivityDialog : ContentControl
{
    static InteractivityDialog()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(InteractivityDialog), new FrameworkPropertyMetadata(typeof(InteractivityDialog)));
    }
}
