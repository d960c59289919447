using torneTec.Veos.Components;
using torneTec.Veos.Components.Foundation.Contracts;
using torneTec.Veos.Components.Foundation.Contracts.Services;
using torneTec.Veos.Libraries.VeosCore.Logging;

namespace Example;

/// <summary>The VEOS component framework's part: creates and starts the component and takes its services.</summary>
internal static class ComponentPart
{
    public static void Run()
    {
        var component = new ApplicationCoreServicesComponent();
        component.Start();
        var logging = Take<ILoggingService>(component);
        Take<IApplicationEnvironmentService>(component);
        var version = Take<IApplicationVersionService>(component);
        Console.WriteLine($"Application version: {version.VersionMajorPart}.{version.VersionMinorPart}.{version.VersionMaintenancePart}.{version.VersionBuildRevisionPart} '{version.SpecialBuildLabel}'");
        string path = ((ILogFile)logging.LogFile).FilePath;
        Console.WriteLine($"Central log {path}: {File.ReadLines(path).Last()}");
        CoreServicesPart.Print(component.ApplicationCoreServices);
        AppServicesPart.Print(component.ApplicationCoreServices);
    }

    /// <summary>Takes the service from the component and starts it.</summary>
    private static T Take<T>(IServiceProvider<T> component)
    {
        T service = component.GetProvidedServiceInstance();
        ((IApplicationService)service).Start();
        return service;
    }
}
