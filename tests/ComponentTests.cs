using torneTec.Veos.Components.Foundation.Contracts;
using torneTec.Veos.Components.Foundation.Contracts.Services;
using System.Diagnostics;
using torneTec.Veos.Components.Foundation.Logging;

namespace torneTec.Veos.Components.ApplicationCoreServices.Tests;

/// <summary>The VEOS component as the host drives it: start, its three services, version, central logging.</summary>
public class ComponentTests
{
    /// <summary>Does the host's part: creates and starts the component.</summary>
    private static ApplicationCoreServicesComponent StartComponent()
    {
        var component = new ApplicationCoreServicesComponent();
        component.Start();
        return component;
    }

    /// <summary>Does the host's part: takes a service from the component and starts it.</summary>
    private static T Take<T>(IServiceProvider<T> component)
    {
        T service = component.GetProvidedServiceInstance();
        ((IApplicationService)service).Start();
        return service;
    }

    [Fact]
    public void StartedComponentHandsOutItsServices()
    {
        var component = StartComponent();
        Assert.NotNull(Take<ILoggingService>(component));
        Assert.NotNull(Take<IApplicationEnvironmentService>(component));
        Assert.NotNull(Take<IApplicationVersionService>(component));
        Assert.NotNull(component.ApplicationCoreServices);
    }

    [Fact]
    public void VersionPartsAreTheAssemblyFileVersion()
    {
        var version = Take<IApplicationVersionService>(StartComponent());
        var expected = FileVersionInfo.GetVersionInfo(typeof(ApplicationCoreServicesComponent).Assembly.Location);
        Assert.Equal((expected.FileMajorPart, expected.FileMinorPart, expected.FileBuildPart, expected.FilePrivatePart), ((int)version.VersionMajorPart, (int)version.VersionMinorPart, (int)version.VersionMaintenancePart, (int)version.VersionBuildRevisionPart));
    }

    [Fact]
    public void CentralLogNamesTheStartingPart()
    {
        var logging = ((IServiceProvider<ILoggingService>)StartComponent()).GetProvidedServiceInstance();
        string path = CentralLog.FilePath;
        int before = File.Exists(path) ? File.ReadAllLines(path).Length : 0;
        ((IApplicationService)logging).Start();
        Assert.Contains(File.ReadAllLines(path).Skip(before), line => line.Contains(typeof(ApplicationCoreServicesComponent).FullName));
    }
}
