/*
 * Turns environment variables, read through the native environment interface, into typed product
 * settings. Nothing is cached: every property expands its variable again on each read. GetVariable
 * expands "%name%". It falls back to the default when the expansion fails or the text comes back
 * unchanged.
 */
using NorveVia.Ksde.UI.Ucp.Service;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using CoreProductEnvironment = NorveVia.UI.Core.Services.ProductEnvironment;

namespace NorveVia.Ksde.UI.Services.Environment;

public sealed class ProductEnvironment : CoreProductEnvironment, ICoreBrowserEnvironment
{
    public static readonly string UseGdpr = "UseGDPR";
    public static readonly string IsCubeAnimationEnabledVar = "IsCubeAnimationEnabled";
    public static readonly string WebView2PathWin7Var = "WebView2PathWin7";
    public static readonly string WebView2PathWin10Var = "WebView2PathWin10";
    public static readonly string CustomFpsDividerVar = "CustomFpsDivider";
    private readonly IEnvironment _environment;

    public ProductEnvironment(IEnvironment environment)
    {
        environment.ArgumentIsNotNull();
        _environment = environment;
    }

    /// <summary>
    /// Only the exact value "1" turns this on; an unset variable or any other text gives false.
    /// </summary>
    public bool IsGdprRegion => GetVariable(UseGdpr) == "1";

    public UcpInitializationType UcpInitialization
    {
        get
        {
            var value = GetVariable("UcpUseTestUrls");

            // An empty or unset value means Prod. Any other value is parsed as an unsigned number
            // and cast to the enum, so non-numeric text makes uint.Parse throw.
            return string.IsNullOrEmpty(value)
                ? UcpInitializationType.Prod
                : EnumOperations.Cast<UcpInitializationType>(uint.Parse(value));
        }
    }

    /// <summary>
    /// Anything but the exact value "0", including an unset variable, leaves the animation enabled.
    /// </summary>
    public bool IsCubeAnimationEnabled => GetVariable(IsCubeAnimationEnabledVar) != "0";

    /// <summary>
    /// Both the assembly and the class name must be set; either one alone is not enough.
    /// </summary>
    public bool IsAutotestEnvironment =>
        !string.IsNullOrEmpty(AutotestFacadeAssembly) &&
        !string.IsNullOrEmpty(AutotestFacadeClassName);

    #region Низкоуровневый доступ для автотестов

    public string AutotestFacadeAssembly => GetVariable("AutotestFacadeAssembly");
    public string AutotestFacadeClassName => GetVariable("AutotestFacadeClassName");

    #endregion

    public string WebView2PathWin7 => GetVariable(WebView2PathWin7Var);

    public string WebView2PathWin10 => GetVariable(WebView2PathWin10Var);

    /// <summary>
    /// An unset or non-numeric value gives null rather than a number.
    /// </summary>
    public int? CustomFpsDivider => int.TryParse(GetVariable(CustomFpsDividerVar), out var value)
            ? value
            : null;

    protected override string GetVariable(string name, string defaultValue)
    {
        var expression = $"%{name}%";
        var expanded = string.Empty;
        // An expansion that returns "%name%" unchanged counts as unset. For example, if "%Foo%"
        // expands to "%Foo%", the default is returned.
        return _environment.ExpandEnvironmentVars(expression, ref expanded) && expression != expanded
                ? expanded
                : defaultValue;
    }

    private string GetVariable(string name) => GetVariable(name, string.Empty);
}
