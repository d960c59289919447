using System.Security.Cryptography;
using System.Text.Json.Nodes;
using torneTec.Veos.Components.ApplicationCoreServices.CryptographyService;
using torneTec.Veos.Components.ApplicationCoreServices.ExtensionService;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using torneTec.Veos.Components.ApplicationCoreServices.Privileges;
using torneTec.Veos.Components.Foundation.Logging;

namespace torneTec.Veos.Components.ApplicationCoreServices.Tests;

/// <summary>The application services of the started component: privileges, help, log, archives, cryptography, hooks.</summary>
[Collection(nameof(CoreServicesTests))]
public class AppServicesTests
{
    /// <summary>Does the host's part: creates and starts the component.</summary>
    private static IApplicationCoreServices Start()
    {
        var component = new ApplicationCoreServicesComponent();
        component.Start();
        return component.ApplicationCoreServices;
    }

    /// <summary>Starts the component on the installation in <paramref name="root" /> and reads its archives there.</summary>
    private static IApplicationServices StartIn(string root)
    {
        System.Environment.SetEnvironmentVariable("VEOS_INSTALLATION_ROOT", root);
        try
        {
            IApplicationServices services = Start().ApplicationServices;
            services.ArchiveAccessor.ProductArchives.ToList();
            return services;
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("VEOS_INSTALLATION_ROOT", null);
        }
    }

    public static TheoryData<string, string> Privileges => new()
    {
        { nameof(IPrivilegeAccessor.SimulationPrivilege), "Simulation" },
        { nameof(IPrivilegeAccessor.FileDownloadPrivilege), "FileDownload" },
    };

    [Theory]
    [MemberData(nameof(Privileges))]
    public void DemandIsRefusedOnceWithItsEventAndReleased(string property, string name)
    {
        IPrivilegeAccessor privileges = Start().ApplicationServices.PrivilegeController;
        var privilege = (IPrivilege)typeof(IPrivilegeAccessor).GetProperty(property).GetValue(privileges);
        var events = new List<(object Sender, PrivilegeStatus Status)>();
        privilege.PrivilegeUpdateEvent += (sender, e) => events.Add((sender, e.Status));
        (privilege as IFileAccessPrivilege)?.Files.Add(Path.Combine(Path.GetTempPath(), "download.bin"));

        Assert.Equal(name, privilege.Name);
        Assert.False(privilege.Demand(PrivilegeDemand.Continuous));
        Assert.False(privilege.Demand(PrivilegeDemand.Once));
        Assert.True(privilege.Release());
        Assert.False(privilege.Release());
        Assert.Equal([(privilege, PrivilegeStatus.Denied), (privilege, PrivilegeStatus.Released)], events);
    }

    [Fact]
    public void PrintAndOnlineManagersHoldTheirHelpFiles()
    {
        string folder = Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "Help")).FullName;
        File.WriteAllText(Path.Combine(folder, "Print.pdf"), "print");
        File.WriteAllText(Path.Combine(folder, "Online.htm"), "online");
        try
        {
            var help = Start().ApplicationServices.HelpController;

            Assert.Equal(Path.Combine(folder, "Print.pdf"), help.PrintManager.AssociatedHelpFile);
            Assert.Equal(Path.Combine(folder, "Online.htm"), help.OnlineManager.AssociatedHelpFile);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void LogControllerWritesToTheCentralLog()
    {
        string line = "LogController " + Guid.NewGuid();
        Start().ApplicationServices.LogController.LogFile.WriteLine(line);
        Assert.Contains(File.ReadAllLines(CentralLog.FilePath), written => written.EndsWith(line));
    }

    [Fact]
    public void ArchivesAndKeysComeFromTheInstallation()
    {
        IApplicationCoreServices installed = Start();
        string vendor = installed.ApplicationEnvironment.ApplicationVendor;
        Version product = installed.ApplicationEnvironment.ProductVersion;
        string root = Directory.CreateTempSubdirectory().FullName;
        var description = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "installation.json")));
        description["EncryptedArchives"] = new JsonArray("Demos/Demo.vea", "Tools.vea");
        File.WriteAllText(Path.Combine(root, "installation.json"), description.ToJsonString());
        Directory.CreateDirectory(Path.Combine(root, "Config"));
        var keyVersions = new[] { new Version(product.Major, 0), new Version(product.Major, product.Minor), new Version(product.Major + 1, 0) };
        foreach (Version version in keyVersions)
        {
            File.WriteAllText(Path.Combine(root, "Config", $"{vendor}_{version}.pem"), RSA.Create(1024).ExportSubjectPublicKeyInfoPem());
        }

        IApplicationServices services = StartIn(root);
        Directory.Delete(root, true);

        Assert.Equal([Path.Combine(root, "Demos/Demo.vea"), Path.Combine(root, "Tools.vea")], services.ArchiveAccessor.ProductArchives.Select(archive => archive.FilePath));
        IBinaryCryptographyService[] crypto = services.CryptographyServiceAccessor.CryptographyServices.ToArray();
        Assert.Equal(keyVersions.Select(version => version.ToString()), crypto.Where(service => service.IsSpecificVersion).Select(service => service.Version).Order());
        Assert.Equal(keyVersions[1].ToString(), Assert.Single(crypto, service => !service.IsSpecificVersion).Version);
    }

    [Fact]
    public void HooksComeFromTheEnvironmentWhenAsked()
    {
        System.Environment.SetEnvironmentVariable("VEOS_HOOKS_ApplicationExit", "a.sh");
        try
        {
            IExtensionAccessor extensions = Start().ApplicationServices.ExtensionAccessor;
            System.Environment.SetEnvironmentVariable("VEOS_HOOKS_ApplicationExit", null);
            System.Environment.SetEnvironmentVariable("VEOS_HOOKS_ApplicationStart", "/opt/hooks/prepare.sh|--fast x|30;/opt/hooks/notify||5");

            Assert.Equal(
                [("prepare", "/opt/hooks/prepare.sh", "--fast x", (ushort)30), ("notify", "/opt/hooks/notify", "", (ushort)5)],
                extensions.GetHooks(HookFunction.ApplicationStart).Select(hook => (hook.Name, hook.ExecutableFile, hook.ProcessArguments, hook.MaxDurationInSeconds)));
            Assert.Empty(extensions.GetHooks(HookFunction.ApplicationExit));
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("VEOS_HOOKS_ApplicationExit", null);
            System.Environment.SetEnvironmentVariable("VEOS_HOOKS_ApplicationStart", null);
        }
    }
}
