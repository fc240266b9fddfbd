using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Urls;

public static class IdnAndIri
{
    /// <summary>
    /// System.Uri bug in .NET 4.0 RTM workaround.
    /// If user or administrator wants to specify address for AU server like AUServerAddress="https://www.wustat.windows.com" in some service's configuration file,
    /// we have to add the following lines to the same configuration file:
    /// 
    ///  &lt;system.uri&gt;
    ///    &lt;idn enabled="All"/>
    ///    &lt;iriParsing enabled="true" />
    ///  &lt;/system.uri&gt;
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Uri.CheckSchemeSyntax(System.String,System.String@)",
        Justification = "This is part of the ignored .Net 4.0 System.Uri bug workaround. CheckSchemeSyntax has a side-effect.")]
    public static void SupportIdnAndIri()
    {
        // These settings objects are created but not used further in this method.
        var iriParsingElement = new IriParsingElement {Enabled = true};
        var idnElement = new IdnElement {Enabled = UriIdnScope.All};

        // http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemandsystemcomponentmodelinternationalizednameclastopic.asp
        // http://msdn.microsoft.com/library/en-us/cpref/html/frlrfsystemcomponentmodelinternationalizednameclassstrictalphabetopic.asp
        var canCreateUri = Uri.TryCreate("https://www.пример.example", UriKind.Absolute, out _);
        Guard.Assert(canCreateUri, "Internationalized Domain Name parsing is not configured according to RFC 3940.\nPlease see Uri Class documentation on Microsoft web site.");
    }

    /// <summary>
    /// Sets a non-public static field by reflection; it works only while that field exists under
    /// the given name.
    /// </summary>
    private static void SetPrivateStaticField(this Type classType, string fieldName, object fieldValue) =>
        classType.InvokeMember(fieldName, BindingFlags.SetField | BindingFlags.Static | BindingFlags.NonPublic, null, null, [fieldValue]);
}
