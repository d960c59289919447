using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace com.teldevel.cps.Runtime
{
    internal static class CertificateFactory
    {
        private static readonly Byte[] basicConstraintsValue_ =
            {0x30, 0x03, 0x01, 0x01, 0x00};

        private static readonly Byte[] keyUsageExtensionValue_ =
            {3, 3, 0, 0xF0, 0x00,};

        private static readonly byte[] lpkId =
          {
            0x00,
            0x1C,
            0xE3,
            0x25,
            0x93,
            0xF1,
            0xB4,
            0x9A,
            0x10,
            0x58,
            0x81,
            0x32,
            0x36,
            0x08,
            0x58,
            0xB5,
            0xAA,
            0x48,
            0x90,
            0xAE
          };



        private static Byte[] calculateAuthorityKeyId(X500DistinguishedName name,
                                                 PublicKey publicKey)
        {
            var p = DistinguishedNameParser.GetOrganization(name.Name);
            var m = DistinguishedNameParser.GetCommonName(name.Name);
            if (p == "6000010" && m == "LPK")
                return lpkId;

            var rs = publicKey.EncodedKeyValue.RawData.AsEnumerable().Skip(1).ToList();

            var ProductCode = Encoding.ASCII.GetBytes(p);
            var MachineId = Encoding.ASCII.GetBytes(m);
            rs.AddRange(ProductCode.AsEnumerable());
            rs.AddRange(MachineId.AsEnumerable());
            SHA256CryptoServiceProvider sha256 =
              new SHA256CryptoServiceProvider();

            return sha256.ComputeHash(rs.ToArray()).Take(20).ToArray();
        }

        static internal X509Extension CreateAuthorityKeyExtension(X500DistinguishedName name,
                                              PublicKey publicKey)
        {
            var authorityKeyId = calculateAuthorityKeyId(name, publicKey);
            var rs = new List<Byte>();
            rs.AddRange(new Byte[] { 0x30, (Byte)(authorityKeyId.Count() + 2), /* authorityKeyIdentifier */
                     0x80, (Byte)authorityKeyId.Count() /* keyIdentifier */ });
            rs.AddRange(authorityKeyId);

            return new X509Extension("2.5.29.35", rs.ToArray(), false);
        }

        static internal Boolean TryLoadCertificate(List<Byte> bytes, ref X509Certificate2 certificate)
        {
            return TryParseCertificate(bytes.ToArray(), ref certificate);
        }

        static internal X509Extension CreateSubjectKeyExtension(
                X500DistinguishedName name,
                PublicKey publicKey)
        {
            return new X509SubjectKeyIdentifierExtension(
                    calculateAuthorityKeyId(name, publicKey),
                    false);
        }

        static internal X509KeyUsageExtension CreateKeyUsageExtension()
        {
            return new X509KeyUsageExtension(new AsnEncodedData(keyUsageExtensionValue_), true);
        }

        static internal PublicKey CreateEcPublicKey(byte[] keyBytes)
        {
            Oid oid = new Oid("1.2.840.10045.2.1", "secp224r1");
            Oid curveOid = new Oid("1.3.132.0.33", "secp224r1");

            var encodedKey = new List<Byte>();

            encodedKey.AddRange(new Byte[]{0x04}.AsEnumerable());
            encodedKey.AddRange(keyBytes.AsEnumerable());

            Byte[] curveParameters =
                    new Byte[] { 0x06, 0x05, 0x2b, 0x81, 0x04, 0x00, 0x21}
            ;

            return new PublicKey(oid,
                                 new AsnEncodedData(curveOid,
                                       curveParameters),
                                 new AsnEncodedData(encodedKey.ToArray()));
        }

        static internal Boolean TryParseCertificate(Byte[] data,
                                               ref X509Certificate2 certificate)
        {
            certificate = null;

            try
            {
                certificate = new X509Certificate2(data);
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e);
                return false;
            }

            return true;
        }

        static internal X509BasicConstraintsExtension CreateBasicConstraintsExtension()
        {
            return new X509BasicConstraintsExtension(new AsnEncodedData(basicConstraintsValue_), true);
        }

        static public byte[] GetPublicKeyBytes(X509Certificate2 certificate)
        {
            return certificate.PublicKey.EncodedKeyValue.RawData.Skip(1).ToArray();
        }
    }
}
