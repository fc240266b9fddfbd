using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm;

public static class IpmContentExtension
{
    /// <summary>
    /// Gets content form <see cref="IContent"/> and returns it.
    /// In strict mode, condition is added to staisfy type of <paramref name="contentHolder"/>.
    /// </summary>
    /// <typeparam name="TContent">Type of expected content.</typeparam>
    /// <param name="contentHolder">Content holder.</param>
    /// <returns>Expected content.</returns>
    /// <exception cref="AssertionException">If <paramref name="contentHolder"/> is null.</exception>
    /// <exception cref="AssertionException">If content assosiated with <paramref name="contentHolder"/> is null.</exception>
    /// <exception cref="AssertionException">If content assosiated with <paramref name="contentHolder"/> is not type of <typeparamref name="TContent"/>.</exception>
    public static TContent GetContent<TContent>(this IContent contentHolder) 
        where TContent : EkaStruct
    {
        // The holder is checked before GetContent is called on it.
        Guard.ArgumentIsNotNull(contentHolder, message: "There is no IContent");
        EkaStruct? content = contentHolder.GetContent();
        Guard.ArgumentIsNotNull(content, message: "IPM content is null");
        // The message is built before the guard runs, and it calls GetType on content, so this
        // line depends on the null check above.
        Guard.ArgumentIsInstanceOfType<TContent>(content, message: $"Content is not valid: {content.GetType().FullName}");
        // The type guard has already passed, so this cast cannot fail.
        return (TContent?)content!;
     }

    /// <summary>
    /// Check is <paramref name="content"/> contains ContentId.
    /// </summary>
    /// <param name="content">Content holder.</param>
    /// <returns>A value whether ContentId is present or not.</returns>
    public static bool HasContentId(this IContent content)
    {
        Guard.EnsureArgumentIsNotNull(content);
        Guid contentIdTmp = Guid.Empty;
        return content.GetId(ref contentIdTmp);
    }

    /// <summary>
    /// Gets ContentId from <paramref name="content"/> if it is present.
    /// </summary>
    /// <param name="content">Content holder.</param>
    /// <param name="contentId">ContentId or <see cref="Guid.Empty"/>.</param>
    /// <returns>A value whether ContentId is present or not.</returns>
    public static bool TryGetContentId(this IContent content, out Guid contentId)
    {
        Guard.EnsureArgumentIsNotNull(content);
        Guid contentIdTmp = Guid.Empty;
        bool result = content.GetId(ref contentIdTmp);
        // An out parameter must be assigned on every path, so the local is copied here whether
        // GetId returned true or false.
        contentId = contentIdTmp;
        return result;
    }

    /// <summary>
    /// Get ContentId from <paramref name="content"/> or null if there is no ContentId.
    /// </summary>
    /// <param name="content">Content holder.</param>
    /// <returns>ContentId, if it was exists.</returns>
    public static Guid? GetContentId(this IContent content)
    {
        Guard.EnsureArgumentIsNotNull(content);
        Guid contentIdTmp = Guid.Empty;
        // Returns null rather than Guid.Empty when GetId reports no id, so callers can tell a
        // missing id from any value.
        return content.GetId(ref contentIdTmp) ? contentIdTmp : null;
    }

    /// <summary>
    /// Trace contetnt content of <paramref name="content">content holder</paramref>.
    /// </summary>
    /// <param name="content">Content holder.</param>
    /// <returns>Contetnt content.</returns>
    public static string DumpContent(this IContent content)
    {
        Guard.EnsureArgumentIsNotNull(content);
        // A holder with no content fails the guard instead of being dumped.
        EkaStruct? contentStruct = Guard.EnsureIsNotNull(content.GetContent());
        return contentStruct.Dump();
    }
}
