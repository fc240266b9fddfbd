/*
 * Code-behind that only loads the captcha view's XAML markup.
 */
using System.Windows.Controls;

#nullable enable

namespace NorveVia.Ksde.UI.Ucp.View;

public partial class UcpCaptchaView : UserControl
{
    public UcpCaptchaView()
    {
        InitializeComponent();
    }
}
