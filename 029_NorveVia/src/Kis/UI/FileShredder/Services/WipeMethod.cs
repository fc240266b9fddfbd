/*
 * Seven wipe methods numbered 0 to 6; Quick is the default.
 */
namespace NorveVia.Kis.UI.FileShredder.Services
{
    public enum WipeMethod
    {
        Quick,
        Gost,
        BruceSchneier,
        VSITR,
        NAVSO_MFM,
        NAVSO_RLL,
        Wipe525022M
    }
}
