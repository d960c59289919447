// The hosts' part: what the protection tool and the VEOS component framework do with this assembly.
using torneTec.Veos.Components;
using torneTec.Veos.Components.Foundation.Contracts;
using torneTec.Veos.Components.Foundation.Contracts.Services;

// The protection tool's start: it ends in the licence runtime's refusal.
try
{
    RuntimeBootstrap.Initialize();
    Console.WriteLine("Protection runtime started");
}
catch (Exception e)
{
    Console.WriteLine("Protection runtime refused: " + e.Message);
}

// The component framework's part: create and start the component, take each of its services and start it.
var component = new ApplicationCoreServicesComponent();
component.Start();
Take<ILoggingService>(component);
Take<IApplicationEnvironmentService>(component);
var version = Take<IApplicationVersionService>(component);
var product = component.ApplicationCoreServices.ApplicationConfiguration.CurrentProduct;
Console.WriteLine($"Component started: version {version.VersionMajorPart}.{version.VersionMinorPart}.{version.VersionMaintenancePart}.{version.VersionBuildRevisionPart}, product {product.DisplayName} {product.Version}");

static T Take<T>(IServiceProvider<T> component)
{
    T service = component.GetProvidedServiceInstance();
    ((IApplicationService)service).Start();
    return service;
}
