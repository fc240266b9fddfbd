/*
 * A license reference that also carries a raw activation string.
 */
namespace NorveVia.Kis.BL.Activation
{
    internal interface ICodeLicenseReference : ILicenseReference
    {
        string ActivationString { get; }
    }
}
