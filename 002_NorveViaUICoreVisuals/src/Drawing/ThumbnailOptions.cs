namespace NorveVia.UI.Core.Visuals.Drawing;

/// <summary>
/// Flags combine; the bits with Win8 in their names start at 0x20, and 0x10 is not defined here.
/// </summary>
[Flags]
public enum ThumbnailOptions
{
    /// <summary>ShellThumbnailFormatOption.Default: do not resize thumbnail</summary>
    None = 0x0,

    /// <summary>
    /// ShellThumbnailRetrievalOption.Default: return the thumbnail
    /// or small version if the larger is not available
    /// </summary>
    BiggerSizeOk = 0x1,

    /// <summary>
    /// ShellThumbnailRetrievalOption.CacheOnly: returns the thumbnail from memory or
    /// from disk, but does not build the thumbnail
    /// </summary>
    InMemoryOnly = 0x2,

    /// <summary>
    /// ShellThumbnailRetrievalOption.IconOnly: returns the icon or small thumbnail
    /// images only, building the bitmap and extracting if necessary
    /// </summary>
    IconOnly = 0x4,

    /// <summary>
    /// ShellThumbnailRetrievalOption.ThumbnailOnly: returns the larger thumbnail
    /// or no images instead of small thumbnail and icon images
    /// Note, for certain types of shell objects, an image may never be extracted
    /// And this method will return NULL
    /// </summary>
    ThumbnailOnly = 0x8,

    /// <summary>
    /// ShellThumbnailResizeOption.Crop: thumbnail is converted to square shape, if possible
    /// </summary>
    Win8CropToSquare = 0x20,

    /// <summary>
    /// ShellThumbnailResizeOption.Wide: thumbnails are sized as wide as they are tall
    /// Note, effective where image inherently has extra width
    /// </summary>
    Win8WideThumbnails = 0x40,

    /// <summary>
    /// ShellThumbnailFormatOption.IconOnly: always renders icon at the specified thumbnail size
    /// Note, by default, image is scaled to padding size
    /// </summary>
    Win8IconBackground = 0x80,

    /// <summary>
    /// ShellThumbnailResizeOption.scaleUp: stretches the thumbnail during resizing
    /// By default, thumbnail is resized as DOWN-Only using semi-transparent blank background (letterbox)
    /// </summary>
    Win8ScaleUp = 0x100
}
