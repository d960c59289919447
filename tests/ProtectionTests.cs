using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using com.teldevel.cps.Runtime;

namespace torneTec.Veos.Components.ApplicationCoreServices.Tests;

/// <summary>The embedded protection runtime: loading cpsrt, the start and its refusal, certificates.</summary>
public class ProtectionTests
{
    [Fact]
    public void LoadsRuntimeFromAssemblyFolderAndLibraryPath()
    {
        Assert.NotNull(RuntimeSession.GetInstance());
        string folder = Directory.CreateTempSubdirectory().FullName;
        File.Copy(Directory.GetFiles(AppContext.BaseDirectory, "libcpsrt.so", SearchOption.AllDirectories).Single(), Path.Combine(folder, "libcpsrtcopy.so"));
        System.Environment.SetEnvironmentVariable("TELDEVEL_LIBRARY_PATH", folder);
        try
        {
            Assert.NotNull(LibraryLocator.LoadLibrary("cpsrtcopy").GetDelegate<NativeInterop.NativeRequestHandler>("Init"));
            File.Copy(Path.Combine(folder, "libcpsrtcopy.so"), Path.Combine(folder, "libcps_wupi_stub.so"));
            LibraryLocator.LoadProtectionLibrary();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Contains(Path.Combine(folder, "libcps_wupi_stub.so"), File.ReadAllText("/proc/self/maps"));
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("TELDEVEL_LIBRARY_PATH", null);
            Directory.Delete(folder, true);
        }
        Assert.Null(LibraryLocator.LoadLibrary("cpsrtcopy"));
    }

    [Fact]
    public void StartEndsInRefusal()
    {
        Exception e = Assert.ThrowsAny<Exception>(RuntimeBootstrap.Initialize);
        Assert.Equal("Could not initialize cpsrt session", e.Message);
        Assert.False(RuntimeSession.GetInstance().IsRegistered());
    }

    private static X509Certificate2 Create(string subject, ECDsa key, X509Certificate2 issuer, ECDsa issuerKey, params X509Extension[] extensions)
    {
        var name = new X500DistinguishedName(subject);
        var request = new CertificateRequest(name, key, HashAlgorithmName.SHA256);
        request.CertificateExtensions.Add(CertificateFactory.CreateSubjectKeyExtension(name, request.PublicKey));
        request.CertificateExtensions.Add(CertificateFactory.CreateAuthorityKeyExtension(issuer?.SubjectName ?? name, issuer?.PublicKey ?? request.PublicKey));
        foreach (X509Extension extension in extensions)
        {
            request.CertificateExtensions.Add(extension);
        }
        return request.Create(issuer?.SubjectName ?? name, X509SignatureGenerator.CreateForECDsa(issuerKey ?? key),
            DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1), RandomNumberGenerator.GetBytes(8));
    }

    [Fact]
    public void VerifiesChainWithCheckedNames()
    {
        ECDsa rootKey = ECDsa.Create(), productionKey = ECDsa.Create(), lpkKey = ECDsa.Create();
        var ca = new X509BasicConstraintsExtension(true, false, 0, true);
        X509Certificate2 root = Create("CN=Root, O=TELDEVEL-SYSTEMS", rootKey, null, null, ca);
        X509Certificate2 production = Create("CN=Teldevel-Production, O=TELDEVEL-SYSTEMS", productionKey, root, rootKey, ca);
        X509Certificate2 lpk = Create("CN=LPK, O=6001348", lpkKey, production, productionKey,
            CertificateFactory.CreateBasicConstraintsExtension(), new X509Extension("1.3.6.1.4.1.99999.1", new byte[] { 5, 0 }, true));
        var extra = new X509Certificate2Collection { root, production, lpk };
        CertificateHolder.SetRootCertificate(root);

        Assert.True(CertificateValidator.VerifyCertificate(Create("CN=Component, O=torneTec", ECDsa.Create(), lpk, lpkKey), extra, "Component", "torneTec"));
        Assert.Throws<VerificationException>(() => CertificateValidator.VerifyCertificate(Create("CN=Other, O=torneTec", ECDsa.Create(), lpk, lpkKey), extra, "Component", "torneTec"));
    }

    [Theory]
    [InlineData("CN=LPK, O=6001348", "LPK", "6001348")]
    [InlineData("O=TELDEVEL-SYSTEMS", "", "TELDEVEL-SYSTEMS")]
    [InlineData("CN=LPK, OU=\"A, B\", OU=C, O=6001348", "LPK", "6001348")]
    public void ParserReadsCommonNameAndOrganization(string name, string commonName, string organization)
    {
        Assert.Equal(commonName, DistinguishedNameParser.GetCommonName(name));
        Assert.Equal(organization, DistinguishedNameParser.GetOrganization(name));
    }
}
