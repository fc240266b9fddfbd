/*
 * Turns a "computer\account" string into a display name. Local accounts show only the account
 * name, and accounts from another computer show the account followed by the computer name in
 * parentheses. Any value that does not split into exactly two parts is returned unchanged.
 */
namespace NorveVia.Kis.UI.ParentalControl.Converters
{
    using System;
    using System.Linq;
    using System.Globalization;

    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

    public class AccountNameConverter : ValueConverterMarkupExtension<AccountNameConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Guard.ArgumentIsNotNull(value, null, "value");
            var account = ((string)value).Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);

            if (account.Count() == 2)
            {
                var accountNme = account[1];
                var computerName = account[0];

                if (computerName.Trim().ToUpper(culture) != Environment.MachineName.Trim().ToUpper(culture))
                    return accountNme + "(" + computerName + ") ";
                else
                    return accountNme;
            }
            else
                return value;
        }
    }
}
