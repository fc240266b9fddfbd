using System.Collections.Generic;
using System.Globalization;
using NorveVia.Kis.UI.Settings.ViewModel.Protection.Firewall;
using NorveVia.Platform.NativeInterop.Structs;

namespace NorveVia.Kis.UI.Services.ApplicationControl;

/// <summary>
/// Parses the port list text of a firewall rule: ports and ranges joined by commas, a single port
/// written as "80" and a range as "1000 - 2000" (the form the rule editors write back). A blank
/// list is valid and gives no ports.
/// </summary>
public static class FwPortListParser
{
    public static IEnumerable<FwPort> TryParseFwPortList(string portList)
    {
        return TryParseFwPortList(portList, AppParserParams.Default, out _);
    }

    public static IEnumerable<FwPort> TryParseFwPortList(string portList, out PortListValidationError validationError)
    {
        return TryParseFwPortList(portList, AppParserParams.Default, out validationError);
    }

    /// <summary>
    /// On an error the ports parsed before the faulty item are returned with it.
    /// </summary>
    public static IEnumerable<FwPort> TryParseFwPortList(string portList, AppParserParams parserParams, out PortListValidationError validationError)
    {
        var ports = new List<FwPort>();
        validationError = PortListValidationError.None;

        if (string.IsNullOrWhiteSpace(portList))
        {
            return ports;
        }

        foreach (string item in portList.Split(','))
        {
            string[] bounds = item.Split('-');
            if (bounds.Length > 2)
            {
                validationError = PortListValidationError.FormatIncorrect;
                return ports;
            }

            validationError = TryParsePort(bounds[0], out ushort portLo);
            if (validationError != PortListValidationError.None)
            {
                return ports;
            }

            ushort portHi = portLo;
            if (bounds.Length == 2)
            {
                validationError = TryParsePort(bounds[1], out portHi);
                if (validationError != PortListValidationError.None)
                {
                    return ports;
                }

                if (portHi < portLo)
                {
                    validationError = PortListValidationError.OutOfRange;
                    return ports;
                }
            }

            ports.Add(new FwPort { PortLo = portLo, PortHi = portHi });
        }

        return ports;
    }

    private static PortListValidationError TryParsePort(string text, out ushort port)
    {
        port = 0;
        text = text.Trim();

        if (text.Length == 0 || !uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out uint value))
        {
            // A run of digits too long for a uint is still a number, only out of range.
            return text.Length > 0 && IsAllDigits(text) ? PortListValidationError.OutOfRange : PortListValidationError.FormatIncorrect;
        }

        if (value == 0 || value > ushort.MaxValue)
        {
            return PortListValidationError.OutOfRange;
        }

        port = (ushort)value;
        return PortListValidationError.None;
    }

    private static bool IsAllDigits(string text)
    {
        foreach (char c in text)
        {
            if (c < '0' || c > '9')
            {
                return false;
            }
        }

        return true;
    }
}
