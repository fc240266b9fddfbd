/*
 * Maps signature info to a cell state for the signature column: null or Unknown gives Undefined,
 * and otherwise the trust flags and IsTrusted decide the state.
 */
using System;
using System.Globalization;
using NorveVia.Kis.UI.ApplicationControl.UserControls;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.ApplicationControl.Converters
{
	public sealed class SignatureInfoToCellStatusValueConverter : ValueConverterMarkupExtension<SignatureInfoToCellStatusValueConverter>
	{
		public override object Convert([CanBeNull] object value, Type targetType, [CanBeNull] object parameter, CultureInfo culture)
        {
			var si = value as SignatureInfo;
			if (si == null || si == SignatureInfo.Unknown)
				return AppSignatureCellState.Undefined;

            ModuleSignatureFlags moduleSignatureFlags = si.TrustFlags;
            // This is checked before IsTrusted so that flags with both Trusted and CheckedBySystem
            // but no ExplicitTrusted show as SignedUntrusted.
            // ModuleSignatureFlagsToLocalizedStringConverter reports the same case as trusted but
            // not approved.
            if ((moduleSignatureFlags.HasFlag(ModuleSignatureFlags.Trusted | ModuleSignatureFlags.CheckedBySystem)) && 
                !moduleSignatureFlags.HasFlag(ModuleSignatureFlags.ExplicitTrusted))
            {
                return AppSignatureCellState.SignedUntrusted;
            }
			
			return si.IsTrusted ? AppSignatureCellState.Signed : AppSignatureCellState.NotSigned;
        }
	}
}
