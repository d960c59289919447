using System.Reflection;
using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment.GlobalResourceDetectors;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Tests;

/// <summary>Runs alone: its tests name the installation in this process's environment.</summary>
[CollectionDefinition(nameof(CoreServicesTests), DisableParallelization = true)]
public class InstallationSettingCollection
{
}

/// <summary>The core services through the component: configuration and installed product, application information, environment, global resources.</summary>
[Collection(nameof(CoreServicesTests))]
public class CoreServicesTests : IDisposable
{
    private readonly List<string> folders = new();

    /// <summary>Deletes the folders that the test created.</summary>
    public void Dispose() => folders.ForEach(folder => Directory.Delete(folder, true));

    /// <summary>Creates a new empty folder, deleted after the test.</summary>
    private string Folder()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        folders.Add(folder);
        return folder;
    }

    /// <summary>Runs <paramref name="action" /> on the installation in <paramref name="root" /> (null: the running application's folder).</summary>
    private static T OnInstallation<T>(string root, Func<T> action, string label = null)
    {
        System.Environment.SetEnvironmentVariable("VEOS_INSTALLATION_ROOT", root);
        System.Environment.SetEnvironmentVariable("VEOS_VERSION_LABEL", label);
        try
        {
            return action();
        }
        finally
        {
            System.Environment.SetEnvironmentVariable("VEOS_INSTALLATION_ROOT", null);
            System.Environment.SetEnvironmentVariable("VEOS_VERSION_LABEL", null);
        }
    }

    /// <summary>Does the host's part: creates and starts the component, and takes its core services.</summary>
    private static IApplicationCoreServices Start()
    {
        var component = new ApplicationCoreServicesComponent();
        component.Start();
        return component.ApplicationCoreServices;
    }

    /// <summary>Builds an installation folder whose description lists <paramref name="extensions" />.</summary>
    private string Installation(string extensions = "")
    {
        string root = Folder();
        File.WriteAllText(Path.Combine(root, "installation.json"), "{\"Id\":\"0b7e3f52-8d0c-4c59-9a4e-1f6f0d2c7a11\",\"ReleaseName\":\"2031-B\",\"Product\":"
            + "{\"UniqueName\":\"tt.Sim\",\"DisplayName\":\"Sim\",\"Version\":\"7.3.2.15\",\"Extensions\":[" + extensions + "]}}");
        return root;
    }

    private static string Extension(string type, int patch, int hotfix) => $"{{\"Type\":\"{type}\",\"Version\":\"7.3.2.15\",\"PatchLevel\":{patch},\"HotfixLevel\":{hotfix}}},";

    [Fact]
    public void ConfigurationAndInstalledProductComeFromTheDescription()
    {
        string extensions = Extension("Patch", 1, 0) + Extension("Hotfix", 1, 3) + Extension("Hotfix", 2, 1) + Extension("Patch", 2, 0);
        var core = OnInstallation(Installation(extensions.TrimEnd(',')), Start, "beta");
        var product = core.ApplicationConfiguration.CurrentProduct;
        Assert.True(core.IsConfigurationAvailable && product.IsInstalled);
        Assert.Equal(Guid.Parse("0b7e3f52-8d0c-4c59-9a4e-1f6f0d2c7a11"), core.ApplicationConfiguration.InstallationSetInstanceGuid);
        Assert.Equal(("tt.Sim", "Sim", "7.3.2.15", "2031-B", "beta"), (product.UniqueName, product.DisplayName, product.Version, product.ReleaseName, product.Label));
        Assert.Equal(new uint[] { 7, 3, 2, 15 }, new[] { product.MajorVersion, product.MinorVersion, product.MaintenanceVersion, product.BuildVersion });
        Assert.Equal(4, product.InstallationExtensions.Length);
        Assert.Equal("7.3.2.15 Patch 2 Hotfix 1", product.GetHighestProductExtension().ToDescriptiveVersionString());
        Assert.Equal("7.3.2.15 Patch 2", product.GetHighestProductExtension(false).ToDescriptiveVersionString());
        var effective = product.EffectiveProductVersion;
        Assert.Equal((7u, 15u, 2u, 1u, "2031-B"), (effective.MajorVersionPart, effective.BuildVersionPart, effective.PatchLevel, effective.HotfixLevel, effective.ReleaseName));
    }

    [Fact]
    public void WithoutDescriptionNoProductIsInstalled()
    {
        var core = OnInstallation(Folder(), Start);
        var product = core.ApplicationConfiguration.CurrentProduct;
        Assert.False(core.IsConfigurationAvailable || product.IsInstalled || product.HasLabel);
        Assert.Equal(Guid.Empty, core.ApplicationConfiguration.InstallationSetInstanceGuid);
        Assert.Equal(typeof(ApplicationCoreServicesComponent).Assembly.GetName().Name, product.UniqueName);
        Assert.Null(product.GetHighestProductExtension());
        var effective = product.EffectiveProductVersion;
        Assert.Equal(typeof(ApplicationCoreServicesComponent).Assembly.GetName().Version, new Version((int)effective.MajorVersionPart, (int)effective.MinorVersionPart, (int)effective.MaintenanceVersionPart, (int)effective.BuildVersionPart));
        Assert.Equal((0u, 0u), (effective.PatchLevel, effective.HotfixLevel));
    }

    [Fact]
    public void ApplicationInformationFromAssemblyAndConfiguration()
    {
        var core = OnInstallation(null, Start);
        var information = core.ApplicationInformation;
        var product = core.ApplicationConfiguration.CurrentProduct;
        Assembly assembly = typeof(ApplicationCoreServicesComponent).Assembly;
        Assert.True(core.IsApplicationInformationAvailable && product.IsInstalled);
        Assert.Equal(assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company, information.Vendor);
        Assert.Equal(assembly.GetName().Version, information.ApplicationVersion);
        Assert.Equal(assembly.GetName().Version.ToString(), information.ApplicationVersionAsString);
        Assert.Equal(product.Version, information.ProductVersionAsString);
        Assert.Equal(information.Vendor + " " + product.DisplayName, information.ApplicationName);
    }

    [Fact]
    public void EnvironmentDirectoriesAreRealPaths()
    {
        string root = Installation(), home = Folder();
        Directory.CreateDirectory(Path.Combine(root, "Config"));
        string[] names = { "HOME", "XDG_CONFIG_HOME", "XDG_DATA_HOME" };
        string[] saved = names.Select(System.Environment.GetEnvironmentVariable).ToArray();
        System.Environment.SetEnvironmentVariable("HOME", home);
        System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
        System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
        Environment.IApplicationEnvironment environment;
        try
        {
            environment = OnInstallation(root, Start).ApplicationEnvironment;
        }
        finally
        {
            for (int i = 0; i < names.Length; i++)
            {
                System.Environment.SetEnvironmentVariable(names[i], saved[i]);
            }
        }

        var rootDirectory = environment.ApplicationRootDirectory;
        Assert.Equal(root, rootDirectory.FullPath);
        Assert.True(rootDirectory.ConfigFolder.Exists);
        Assert.False(rootDirectory.ToolsFolder.Exists);
        Assert.Equal(Path.Combine(root, "Tools"), rootDirectory.ToolsFolder.FullPath);
        Assert.EndsWith("_" + System.Environment.ProcessId, environment.TemporaryDirectory.FullPath);
        Assert.Equal(Path.Combine(home, "Documents", "torneTec", "Sim", "2031-B"), environment.UserDocumentsDirectory.FullPath);
        Assert.Equal(Path.Combine(home, ".config", "torneTec", "Sim", "2031-B"), environment.UserSettingsDirectory.FullPath);
        Assert.Equal(Path.Combine(home, ".local", "share", "torneTec", "Sim"), environment.GlobalUserSettingsDirectory.FullPath);
        foreach (IDirectoryAccess directory in new IDirectoryAccess[] { environment.TemporaryDirectory, environment.UserDocumentsDirectory, environment.UserSettingsDirectory, environment.GlobalUserSettingsDirectory, environment.LogDirectory })
        {
            Assert.True(Directory.Exists(directory.FullPath), directory.FullPath);
        }
    }

    [Theory]
    [InlineData("Shared", true)]
    [InlineData("Unknown", false)]
    [InlineData("SHARED", false)] // Linux: names are case-sensitive
    public void GlobalResourceIsFoundByName(string name, bool found)
    {
        string root = Installation();
        Directory.CreateDirectory(Path.Combine(root, "Shared"));
        var detector = OnInstallation(root, () => new GlobalResourceEnumerable(new ApplicationCoreServicesParameters()).CreateDetector());
        Assert.Equal(found ? Path.Combine(root, "Shared") : null, detector.FindGlobalResourceByName(name)?.FullPath);
    }
}
