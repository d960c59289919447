using System.Security.Cryptography.X509Certificates;

namespace com.teldevel.cps.Runtime
{
    internal class CertificateHolder
    {
        private static X509Certificate2 cert;
        static internal X509Certificate2 GetRootCertificate()
        {
            return cert;
        }
        static internal void SetRootCertificate(X509Certificate2 certificate)
        {
            cert = certificate;
        }
    }
}
