using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using IContent = NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContent;

namespace NorveVia.UI.Core.Shared.Ipm;

/// <summary>
/// Reads the IPM content that comes with a UI notification.
/// </summary>
public static class IpmContentExtensions
{
    /// <summary>
    /// The content's record as T with the content itself, or null where there is no content, no
    /// IContent can be had from it, or its record is of another struct.
    /// </summary>
    public static Tuple<T, IContent> TryGetIpmContentOfType<T>(this IUnknownInterface ipmContent) where T : EkaStruct
    {
        if (ipmContent == null)
        {
            return null;
        }

        var content = ipmContent as IContent ?? (ipmContent as BaseProxy)?.InternalQueryInterface<IContent>();
        var data = content?.GetContent();
        if (data == null)
        {
            return null;
        }

        if (data is not T && NativeStructInfoAttribute.Get(typeof(T)).Id != data.SerId)
        {
            return null;
        }

        return Tuple.Create(data.Cast<T>(), content);
    }
}
