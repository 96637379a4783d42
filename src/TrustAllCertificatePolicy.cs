/*
 * Implements the legacy certificate-policy callback. A server certificate is accepted only when
 * the reported problem code is zero.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Anywhere_Zenritro_for_Outlook
{
    public class TrustAllCertificatePolicy : System.Net.ICertificatePolicy
    {
        public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest req, int problem)
        {
            return problem == 0;
        }
    }
}
