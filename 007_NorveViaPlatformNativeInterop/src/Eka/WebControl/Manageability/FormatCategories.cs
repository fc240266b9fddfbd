/*
 * Groups file formats under the values 1 to 7; Other is declared last but holds 0, the default
 * value.
 */
namespace NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability;

public enum FormatCategories : uint
{
    Video = 1u,
    Audio = 2u,
    OfficeDocuments = 3u,
    Executable = 4u,
    Archives = 5u,
    Images = 6u,
    Scripts = 7u,
    Other = 0u
}
