/*
 * The kind of license issued: Trial is the zero default value and Free is 1.
 */
namespace NorveVia.Kis.BL.Activation
{
    public enum IssuedLicenseType : int
    {
        Trial = 0,
        Free = 1,
    }
}
