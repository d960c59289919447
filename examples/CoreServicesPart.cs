using torneTec.Veos.Components.ApplicationCoreServices.Interfaces;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace Example;

/// <summary>Prints the configuration, the application information and the environment of the core services.</summary>
internal static class CoreServicesPart
{
    public static void Print(IApplicationCoreServices core)
    {
        var configuration = core.ApplicationConfiguration;
        var product = configuration.CurrentProduct;
        Console.WriteLine($"Installation set {configuration.InstallationSetInstanceGuid}, configuration available: {core.IsConfigurationAvailable}");
        Console.WriteLine($"Product {product.DisplayName} ({product.UniqueName}) {product.Version} release {product.ReleaseName}, installed: {product.IsInstalled}, path {product.RelativePath}");
        foreach (var extension in product.InstallationExtensions)
        {
            Console.WriteLine($"  {extension.Type}: {extension.ToDescriptiveVersionString()} ({extension.IssueId})");
        }

        Console.WriteLine($"  highest extension: {product.GetHighestProductExtension()?.ToDescriptiveVersionString()}, without hotfixes: {product.GetHighestProductExtension(false)?.ToDescriptiveVersionString()}");
        var information = core.ApplicationInformation;
        Console.WriteLine($"Application {information.ApplicationName} by {information.Vendor}, version {information.ApplicationVersionAsString}, product version {information.ProductVersionAsString}");
        var environment = core.ApplicationEnvironment;
        var root = environment.ApplicationRootDirectory;
        Print("Root", root);
        Print("Config", root.ConfigFolder);
        Print("Tools", root.ToolsFolder);
        Print("Temporary", environment.TemporaryDirectory);
        Print("User documents", environment.UserDocumentsDirectory);
        Print("User settings", environment.UserSettingsDirectory);
        Print("Global user settings", environment.GlobalUserSettingsDirectory);
        Print("Log", environment.LogDirectory);
    }

    private static void Print(string name, IDirectoryAccess directory)
    {
        Console.WriteLine($"  {name} directory: {directory.FullPath} (exists: {directory.Exists})");
    }
}
