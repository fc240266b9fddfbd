/*
 * Works out how many grid rows the protect-all-devices tile spans from the product type, the
 * current flow-grid strategy and two optional flags. The checks run top to bottom and the first
 * match returns, so the early single-row exits win over the column-count rules.
 */
using System;
using System.Globalization;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kis.UI.Dashboard.Converters;

public sealed class ProtectAllDevicesRowSpanConverter : MultiValueConverterMarkupExtension<ProtectAllDevicesRowSpanConverter>
{
    public override Object Convert(Object[] values, Type targetType, Object parameter, CultureInfo culture)
    {
        ProductType productType = (ProductType)values[0];
        FlowGridStrategy flowGridStrategy = (FlowGridStrategy)values[1];
        // The "as Boolean?" casts turn unset or non-boolean inputs into null rather than throwing,
        // unlike the direct casts above.
        Boolean? isCurrentDeviceIncluded = values[2] as Boolean?;
        Boolean? isDevicesLimitReached = values[3] as Boolean?;

        if (productType.IsZennonix())
        {
            return 1;
        }

        if (productType.IsSaas() && isCurrentDeviceIncluded == false)
        {
            return 1;
        }

        // A null limit flag does not exit here; only an explicit false forces one row.
        if (isDevicesLimitReached.HasValue && isDevicesLimitReached.Value == false)
        {
            return 1;
        }

        // For example, a Standard product with two columns and the limit reached spans 2, but with
        // three columns it spans 1.
        if (flowGridStrategy.ColumnCount == 2
            && (productType.IsStandard() || productType.IsFreeVersion()))
        {
            return 2;
        }

        if (flowGridStrategy.ColumnCount > 2 && (productType.IsStandard() || productType.IsFreeVersion()))
        {
            return 1;
        }

        // Any other product type spans two rows once there are more than two columns.
        if (flowGridStrategy.ColumnCount > 2)
        {
            return 2;
        }

        return 1;
    }
}
