// Stand-in for the outside QR library QrCodeCreator (not served here): only the members this
// project calls, written from its callers; the encoding itself is done by the QRCoder package.
using QRCoder;

namespace QrCodeCreator
{
    public class QrCodeGenerator
    {
        public QrCodeData GenerateQrCode(string text)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            {
                return new QrCodeData(generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M));
            }
        }
    }
}
